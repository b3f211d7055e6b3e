using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class DisplayStoredForm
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
            this.screenLabel = new Label();
            this.screenEdit = new NumericUpDown();
            this.storageLocationLabel = new Label();
            this.storageLocationEdit = new NumericUpDown();
            this.priorityLabel = new Label();
            this.priorityEdit = new NumericUpDown();
            this.timeoutLabel = new Label();
            this.timeoutEdit = new NumericUpDown();
            this.timeoutUnitLabel = new Label();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.screenEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storageLocationEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutEdit)).BeginInit();
            this.SuspendLayout();
            this.screenLabel.AutoSize = true;
            this.screenLabel.Location = new Point(13, 14);
            this.screenLabel.Name = "screenLabel";
            this.screenLabel.Text = "Screen";
            this.screenEdit.Location = new Point(103, 12);
            this.screenEdit.Name = "screenEdit";
            this.screenEdit.Maximum = 9;
            this.screenEdit.Minimum = 1;
            this.screenEdit.Size = new Size(68, 20);
            this.screenEdit.TabIndex = 0;
            this.screenEdit.Value = 1;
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
            this.priorityLabel.AutoSize = true;
            this.priorityLabel.Location = new Point(13, 66);
            this.priorityLabel.Name = "priorityLabel";
            this.priorityLabel.Text = "Priority";
            this.priorityEdit.Location = new Point(103, 64);
            this.priorityEdit.Name = "priorityEdit";
            this.priorityEdit.Maximum = 9;
            this.priorityEdit.Minimum = 1;
            this.priorityEdit.Size = new Size(68, 20);
            this.priorityEdit.TabIndex = 2;
            this.priorityEdit.Value = 1;
            this.timeoutLabel.AutoSize = true;
            this.timeoutLabel.Location = new Point(13, 92);
            this.timeoutLabel.Name = "timeoutLabel";
            this.timeoutLabel.Text = "Timeout";
            this.timeoutEdit.Location = new Point(103, 90);
            this.timeoutEdit.Name = "timeoutEdit";
            this.timeoutEdit.Maximum = 65535;
            this.timeoutEdit.Minimum = 0;
            this.timeoutEdit.Size = new Size(68, 20);
            this.timeoutEdit.TabIndex = 3;
            this.timeoutEdit.Value = 10;
            this.timeoutUnitLabel.AutoSize = true;
            this.timeoutUnitLabel.Location = new Point(177, 92);
            this.timeoutUnitLabel.Name = "timeoutUnitLabel";
            this.timeoutUnitLabel.Text = "seconds";
            this.okBttn.DialogResult = DialogResult.OK;
            this.okBttn.Location = new Point(92, 124);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 4;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(173, 124);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 5;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(260, 159);
            this.Controls.AddRange(new Control[] { this.screenLabel, this.screenEdit, this.storageLocationLabel, this.storageLocationEdit,
                this.priorityLabel, this.priorityEdit, this.timeoutLabel, this.timeoutEdit,
                this.timeoutUnitLabel, this.okBttn, this.cancelBttn });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplayStoredForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Display Stored";
            ((System.ComponentModel.ISupportInitialize)(this.screenEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storageLocationEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label screenLabel;
        private NumericUpDown screenEdit;
        private Label storageLocationLabel;
        private NumericUpDown storageLocationEdit;
        private Label priorityLabel;
        private NumericUpDown priorityEdit;
        private Label timeoutLabel;
        private NumericUpDown timeoutEdit;
        private Label timeoutUnitLabel;
        private Button okBttn;
        private Button cancelBttn;
    }
}
