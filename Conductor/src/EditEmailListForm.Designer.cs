namespace Conductor
{
    partial class EditEmailListForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameEdit = new System.Windows.Forms.TextBox();
            this.addressesLabel = new System.Windows.Forms.Label();
            this.addressesEdit = new System.Windows.Forms.TextBox();
            this.replyToLabel = new System.Windows.Forms.Label();
            this.replyToEdit = new System.Windows.Forms.TextBox();
            this.bodyLabel = new System.Windows.Forms.Label();
            this.bodyEdit = new System.Windows.Forms.TextBox();
            this.okBttn = new System.Windows.Forms.Button();
            this.cancelBttn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name";
            this.nameEdit.Location = new System.Drawing.Point(100, 12);
            this.nameEdit.MaxLength = 255;
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new System.Drawing.Size(300, 20);
            this.nameEdit.TabIndex = 0;
            this.addressesLabel.Location = new System.Drawing.Point(12, 41);
            this.addressesLabel.Name = "addressesLabel";
            this.addressesLabel.Size = new System.Drawing.Size(85, 45);
            this.addressesLabel.Text = "Addresses (one per line or separated by ;)";
            this.addressesEdit.AcceptsReturn = true;
            this.addressesEdit.Location = new System.Drawing.Point(100, 38);
            this.addressesEdit.Multiline = true;
            this.addressesEdit.Name = "addressesEdit";
            this.addressesEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.addressesEdit.Size = new System.Drawing.Size(300, 80);
            this.addressesEdit.TabIndex = 1;
            this.replyToLabel.AutoSize = true;
            this.replyToLabel.Location = new System.Drawing.Point(12, 127);
            this.replyToLabel.Name = "replyToLabel";
            this.replyToLabel.Text = "Reply to";
            this.replyToEdit.Location = new System.Drawing.Point(100, 124);
            this.replyToEdit.MaxLength = 255;
            this.replyToEdit.Name = "replyToEdit";
            this.replyToEdit.Size = new System.Drawing.Size(300, 20);
            this.replyToEdit.TabIndex = 2;
            this.bodyLabel.AutoSize = true;
            this.bodyLabel.Location = new System.Drawing.Point(12, 153);
            this.bodyLabel.Name = "bodyLabel";
            this.bodyLabel.Text = "Body text";
            this.bodyEdit.AcceptsReturn = true;
            this.bodyEdit.Location = new System.Drawing.Point(100, 150);
            this.bodyEdit.Multiline = true;
            this.bodyEdit.Name = "bodyEdit";
            this.bodyEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.bodyEdit.Size = new System.Drawing.Size(300, 100);
            this.bodyEdit.TabIndex = 3;
            this.okBttn.Location = new System.Drawing.Point(244, 262);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 4;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBttn.Location = new System.Drawing.Point(325, 262);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 5;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(412, 297);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.addressesLabel);
            this.Controls.Add(this.addressesEdit);
            this.Controls.Add(this.replyToLabel);
            this.Controls.Add(this.replyToEdit);
            this.Controls.Add(this.bodyLabel);
            this.Controls.Add(this.bodyEdit);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditEmailListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameEdit;
        private System.Windows.Forms.Label addressesLabel;
        private System.Windows.Forms.TextBox addressesEdit;
        private System.Windows.Forms.Label replyToLabel;
        private System.Windows.Forms.TextBox replyToEdit;
        private System.Windows.Forms.Label bodyLabel;
        private System.Windows.Forms.TextBox bodyEdit;
        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.Button cancelBttn;
    }
}
