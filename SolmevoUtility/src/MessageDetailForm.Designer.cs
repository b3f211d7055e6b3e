namespace Solmevo.Utility
{
    partial class MessageDetailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.iconBox = new System.Windows.Forms.PictureBox();
            this.messageLabel = new System.Windows.Forms.Label();
            this.okBttn = new System.Windows.Forms.Button();
            this.detailsEdit = new System.Windows.Forms.TextBox();
            this.detailsLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.yesButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.SuspendLayout();
            // 
            // iconBox
            // 
            this.iconBox.Location = new System.Drawing.Point(12, 12);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new System.Drawing.Size(48, 48);
            this.iconBox.TabIndex = 0;
            this.iconBox.TabStop = false;
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(66, 20);
            this.messageLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(401, 52);
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Text = "label1";
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okBttn.Location = new System.Drawing.Point(392, 81);
            this.okBttn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 8;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            // 
            // detailsEdit
            // 
            this.detailsEdit.AcceptsTab = true;
            this.detailsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.detailsEdit.Location = new System.Drawing.Point(12, 120);
            this.detailsEdit.Multiline = true;
            this.detailsEdit.Name = "detailsEdit";
            this.detailsEdit.ReadOnly = true;
            this.detailsEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.detailsEdit.Size = new System.Drawing.Size(455, 124);
            this.detailsEdit.TabIndex = 4;
            // 
            // detailsLabel
            // 
            this.detailsLabel.Image = global::Solmevo.Utility.Properties.Resources.disclosureClosed;
            this.detailsLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.detailsLabel.Location = new System.Drawing.Point(12, 81);
            this.detailsLabel.Name = "detailsLabel";
            this.detailsLabel.Size = new System.Drawing.Size(56, 23);
            this.detailsLabel.TabIndex = 6;
            this.detailsLabel.Text = "Details";
            this.detailsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.detailsLabel, "Click to show additional information.\r\nThis information may be useful to \r\nSolmevo System for diagnosing issues.");
            this.detailsLabel.Click += new System.EventHandler(this.detailsLabel_Click);
            // 
            // yesButton
            // 
            this.yesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.yesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.yesButton.Enabled = false;
            this.yesButton.Location = new System.Drawing.Point(311, 81);
            this.yesButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.yesButton.Name = "yesButton";
            this.yesButton.Size = new System.Drawing.Size(75, 23);
            this.yesButton.TabIndex = 7;
            this.yesButton.Text = "&Yes";
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Visible = false;
            // 
            // MessageDetailForm
            // 
            this.AcceptButton = this.yesButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.okBttn;
            this.ClientSize = new System.Drawing.Size(479, 256);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.detailsLabel);
            this.Controls.Add(this.detailsEdit);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.iconBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error";
            this.Load += new System.EventHandler(this.MessageDetailForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox iconBox;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.TextBox detailsEdit;
        private System.Windows.Forms.Label detailsLabel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button yesButton;
    }
}
