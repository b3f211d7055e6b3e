using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class EditTriggerForm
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
            this.enabledCheck = new CheckBox();
            this.availableLabel = new Label();
            this.availableList = new ListBox();
            this.addBttn = new Button();
            this.removeBttn = new Button();
            this.upBttn = new Button();
            this.downBttn = new Button();
            this.scriptLabel = new Label();
            this.scriptList = new ListBox();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            this.pictureBox.Image = Properties.Resources.edit_triggers;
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
            this.nameEdit.Size = new Size(430, 20);
            this.nameEdit.TabIndex = 0;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new Point(66, 54);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Description";
            this.descriptionEdit.Location = new Point(69, 70);
            this.descriptionEdit.MaxLength = 1024;
            this.descriptionEdit.Multiline = true;
            this.descriptionEdit.Name = "descriptionEdit";
            this.descriptionEdit.Size = new Size(430, 50);
            this.descriptionEdit.TabIndex = 1;
            this.enabledCheck.AutoSize = true;
            this.enabledCheck.Checked = true;
            this.enabledCheck.Location = new Point(69, 126);
            this.enabledCheck.Name = "enabledCheck";
            this.enabledCheck.TabIndex = 2;
            this.enabledCheck.Text = "Enabled";
            this.enabledCheck.UseVisualStyleBackColor = true;
            this.availableLabel.AutoSize = true;
            this.availableLabel.Location = new Point(66, 152);
            this.availableLabel.Name = "availableLabel";
            this.availableLabel.Text = "Actions";
            this.availableList.IntegralHeight = false;
            this.availableList.Location = new Point(69, 168);
            this.availableList.Name = "availableList";
            this.availableList.Size = new Size(180, 160);
            this.availableList.TabIndex = 3;
            this.addBttn.Location = new Point(255, 190);
            this.addBttn.Name = "addBttn";
            this.addBttn.Size = new Size(75, 23);
            this.addBttn.TabIndex = 4;
            this.addBttn.Text = "Add >";
            this.addBttn.UseVisualStyleBackColor = true;
            this.addBttn.Click += new System.EventHandler(this.addBttn_Click);
            this.removeBttn.Location = new Point(255, 219);
            this.removeBttn.Name = "removeBttn";
            this.removeBttn.Size = new Size(75, 23);
            this.removeBttn.TabIndex = 5;
            this.removeBttn.Text = "< Remove";
            this.removeBttn.UseVisualStyleBackColor = true;
            this.removeBttn.Click += new System.EventHandler(this.removeBttn_Click);
            this.upBttn.Location = new Point(255, 262);
            this.upBttn.Name = "upBttn";
            this.upBttn.Size = new Size(75, 23);
            this.upBttn.TabIndex = 6;
            this.upBttn.Text = "Move Up";
            this.upBttn.UseVisualStyleBackColor = true;
            this.upBttn.Click += new System.EventHandler(this.upBttn_Click);
            this.downBttn.Location = new Point(255, 291);
            this.downBttn.Name = "downBttn";
            this.downBttn.Size = new Size(75, 23);
            this.downBttn.TabIndex = 7;
            this.downBttn.Text = "Move Down";
            this.downBttn.UseVisualStyleBackColor = true;
            this.downBttn.Click += new System.EventHandler(this.downBttn_Click);
            this.scriptLabel.AutoSize = true;
            this.scriptLabel.Location = new Point(333, 152);
            this.scriptLabel.Name = "scriptLabel";
            this.scriptLabel.Text = "Script (runs in this order)";
            this.scriptList.IntegralHeight = false;
            this.scriptList.Location = new Point(336, 168);
            this.scriptList.Name = "scriptList";
            this.scriptList.Size = new Size(163, 160);
            this.scriptList.TabIndex = 8;
            this.okBttn.Location = new Point(343, 343);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 9;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(424, 343);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 10;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(511, 378);
            this.Controls.AddRange(new Control[] { this.pictureBox, this.nameLabel, this.nameEdit, this.descriptionLabel,
                this.descriptionEdit, this.enabledCheck, this.availableLabel, this.availableList, this.addBttn, this.removeBttn,
                this.upBttn, this.downBttn, this.scriptLabel, this.scriptList, this.okBttn, this.cancelBttn });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTriggerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Trigger Script";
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
        private CheckBox enabledCheck;
        private Label availableLabel;
        private ListBox availableList;
        private Button addBttn;
        private Button removeBttn;
        private Button upBttn;
        private Button downBttn;
        private Label scriptLabel;
        private ListBox scriptList;
        private Button okBttn;
        private Button cancelBttn;
    }
}
