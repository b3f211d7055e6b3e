using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class EditPlayActionForm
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
            this.sequenceLabel = new Label();
            this.sequenceCombo = new ComboBox();
            this.destLabel = new Label();
            this.destEdit = new TextBox();
            this.destBttn = new Button();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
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
            this.sequenceLabel.AutoSize = true;
            this.sequenceLabel.Location = new Point(66, 139);
            this.sequenceLabel.Name = "sequenceLabel";
            this.sequenceLabel.Text = "Audio Sequence";
            this.sequenceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sequenceCombo.Location = new Point(69, 155);
            this.sequenceCombo.Name = "sequenceCombo";
            this.sequenceCombo.Size = new Size(265, 21);
            this.sequenceCombo.TabIndex = 2;
            this.destLabel.AutoSize = true;
            this.destLabel.Location = new Point(66, 182);
            this.destLabel.Name = "destLabel";
            this.destLabel.Text = "Destinations";
            this.destEdit.Location = new Point(69, 198);
            this.destEdit.Name = "destEdit";
            this.destEdit.ReadOnly = true;
            this.destEdit.Size = new Size(230, 20);
            this.destEdit.TabStop = false;
            this.destBttn.Location = new Point(305, 197);
            this.destBttn.Name = "destBttn";
            this.destBttn.Size = new Size(29, 22);
            this.destBttn.TabIndex = 3;
            this.destBttn.Text = "...";
            this.destBttn.UseVisualStyleBackColor = true;
            this.destBttn.Click += new System.EventHandler(this.destBttn_Click);
            this.okBttn.Location = new Point(178, 234);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 4;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(259, 234);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 5;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(346, 269);
            this.Controls.AddRange(new Control[] { this.pictureBox, this.nameLabel, this.nameEdit, this.descriptionLabel,
                this.descriptionEdit, this.sequenceLabel, this.sequenceCombo, this.destLabel, this.destEdit, this.destBttn,
                this.okBttn, this.cancelBttn });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPlayActionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Play Action";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PictureBox pictureBox;
        private Label nameLabel;
        private TextBox nameEdit;
        private Label descriptionLabel;
        private TextBox descriptionEdit;
        private Label sequenceLabel;
        private ComboBox sequenceCombo;
        private Label destLabel;
        private TextBox destEdit;
        private Button destBttn;
        private Button okBttn;
        private Button cancelBttn;
    }
}
