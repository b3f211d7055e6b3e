using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class EditPauseActionForm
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
            this.pictureBox = new PictureBox();
            this.nameLabel = new Label();
            this.nameEdit = new TextBox();
            this.descriptionLabel = new Label();
            this.descriptionEdit = new TextBox();
            this.durationLabel = new Label();
            this.durationEdit = new NumericUpDown();
            this.msLabel = new Label();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationEdit)).BeginInit();
            this.SuspendLayout();
            this.pictureBox.Image = Properties.Resources.edit_action;
            this.pictureBox.Location = new Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(48, 48);
            this.pictureBox.TabStop = false;
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(66, 12);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name";
            this.nameEdit.Location = new Point(69, 28);
            this.nameEdit.MaxLength = 255;
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new Size(265, 20);
            this.nameEdit.TabIndex = 0;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new Point(66, 54);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Description";
            this.descriptionEdit.Location = new Point(69, 70);
            this.descriptionEdit.MaxLength = 1024;
            this.descriptionEdit.Multiline = true;
            this.descriptionEdit.Name = "descriptionEdit";
            this.descriptionEdit.Size = new Size(265, 63);
            this.descriptionEdit.TabIndex = 1;
            this.durationLabel.AutoSize = true;
            this.durationLabel.Location = new Point(66, 139);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Text = "Duration";
            this.durationEdit.Location = new Point(69, 155);
            this.durationEdit.Maximum = 3600000;
            this.durationEdit.Minimum = 1;
            this.durationEdit.Name = "durationEdit";
            this.durationEdit.Size = new Size(100, 20);
            this.durationEdit.TabIndex = 2;
            this.durationEdit.ThousandsSeparator = true;
            this.durationEdit.Value = 1000;
            this.msLabel.AutoSize = true;
            this.msLabel.Location = new Point(175, 157);
            this.msLabel.Name = "msLabel";
            this.msLabel.Text = "milliseconds";
            this.okBttn.Location = new Point(178, 192);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 3;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(259, 192);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 4;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(346, 227);
            this.Controls.AddRange(new Control[] { this.pictureBox, this.nameLabel, this.nameEdit, this.descriptionLabel,
                this.descriptionEdit, this.durationLabel, this.durationEdit, this.msLabel,
                this.okBttn, this.cancelBttn });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPauseActionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Pause Action";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PictureBox pictureBox;
        private Label nameLabel;
        private TextBox nameEdit;
        private Label descriptionLabel;
        private TextBox descriptionEdit;
        private Label durationLabel;
        private NumericUpDown durationEdit;
        private Label msLabel;
        private Button okBttn;
        private Button cancelBttn;
    }
}
