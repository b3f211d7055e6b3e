namespace Conductor
{
    partial class ClearStoredForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cancelBttn = new System.Windows.Forms.Button();
            this.okBttn = new System.Windows.Forms.Button();
            this.storageLocationEdit = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.storageLocationEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelBttn
            // 
            this.cancelBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBttn.Location = new System.Drawing.Point(146, 46);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 2;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBttn.Location = new System.Drawing.Point(65, 46);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 1;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            // 
            // storageLocationEdit
            // 
            this.storageLocationEdit.Location = new System.Drawing.Point(103, 12);
            this.storageLocationEdit.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.storageLocationEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.storageLocationEdit.Name = "storageLocationEdit";
            this.storageLocationEdit.Size = new System.Drawing.Size(68, 20);
            this.storageLocationEdit.TabIndex = 0;
            this.toolTip1.SetToolTip(this.storageLocationEdit, "The device internal storage location\r\nwhere the message is stored.");
            this.storageLocationEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Storage Location";
            // 
            // ClearStoredForm
            // 
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(233, 81);
            this.Controls.Add(this.storageLocationEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearStoredForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clear Stored";
            ((System.ComponentModel.ISupportInitialize)(this.storageLocationEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cancelBttn;
        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.NumericUpDown storageLocationEdit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
