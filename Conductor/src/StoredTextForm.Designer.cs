using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class StoredTextForm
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
            this.messageLabel = new Label();
            this.messageEdit = new TextBox();
            this.storageLocationLabel = new Label();
            this.storageLocationEdit = new NumericUpDown();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.storageLocationEdit)).BeginInit();
            this.SuspendLayout();
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new Point(13, 14);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Text = "Message";
            this.messageEdit.Location = new Point(103, 12);
            this.messageEdit.Name = "messageEdit";
            this.messageEdit.MaxLength = 255;
            this.messageEdit.Size = new Size(250, 20);
            this.messageEdit.TabIndex = 0;
            this.storageLocationLabel.AutoSize = true;
            this.storageLocationLabel.Location = new Point(13, 40);
            this.storageLocationLabel.Name = "storageLocationLabel";
            this.storageLocationLabel.Text = "Storage Location";
            this.storageLocationEdit.Location = new Point(103, 38);
            this.storageLocationEdit.Name = "storageLocationEdit";
            this.storageLocationEdit.Maximum = 65535;
            this.storageLocationEdit.Minimum = 1;
            this.storageLocationEdit.Size = new Size(68, 20);
            this.storageLocationEdit.TabIndex = 1;
            this.storageLocationEdit.Value = 1;
            this.okBttn.DialogResult = DialogResult.OK;
            this.okBttn.Location = new Point(197, 72);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 2;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(278, 72);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 3;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(365, 107);
            this.Controls.AddRange(new Control[] { this.messageLabel, this.messageEdit, this.storageLocationLabel, this.storageLocationEdit,
                this.okBttn, this.cancelBttn });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StoredTextForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Store Text";
            ((System.ComponentModel.ISupportInitialize)(this.storageLocationEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label messageLabel;
        private TextBox messageEdit;
        private Label storageLocationLabel;
        private NumericUpDown storageLocationEdit;
        private Button okBttn;
        private Button cancelBttn;
    }
}
