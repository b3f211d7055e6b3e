using System.Drawing;
using System.Windows.Forms;
using Conductor.Properties;

namespace Conductor
{
    partial class EditUserForm
    {
        private System.ComponentModel.IContainer components;
        private Button cancelBttn;
        private Button okBttn;
        private TextBox descEdit;
        private Label label2;
        private TextBox userNameEdit;
        private Label label1;
        private PictureBox pictureBox;
        private TextBox fullNameEdit;
        private Label label3;
        private Panel passwordPanel;
        private CheckBox mustChangeCheck;
        private TextBox password2Edit;
        private Label label5;
        private TextBox passwordEdit;
        private Label label4;
        private Panel checkboxesPanel;
        private CheckBox neverExpiresCheck;
        private CheckBox enabledCheck;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cancelBttn = new Button();
            this.okBttn = new Button();
            this.descEdit = new TextBox();
            this.label2 = new Label();
            this.userNameEdit = new TextBox();
            this.label1 = new Label();
            this.pictureBox = new PictureBox();
            this.fullNameEdit = new TextBox();
            this.label3 = new Label();
            this.passwordPanel = new Panel();
            this.mustChangeCheck = new CheckBox();
            this.password2Edit = new TextBox();
            this.label5 = new Label();
            this.passwordEdit = new TextBox();
            this.label4 = new Label();
            this.checkboxesPanel = new Panel();
            this.enabledCheck = new CheckBox();
            this.neverExpiresCheck = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.passwordPanel.SuspendLayout();
            this.checkboxesPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // cancelBttn
            //
            this.cancelBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(314, 334);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 6;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            //
            // okBttn
            //
            this.okBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okBttn.Location = new Point(233, 334);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 5;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            //
            // descEdit
            //
            this.descEdit.AcceptsReturn = true;
            this.descEdit.Location = new Point(76, 112);
            this.descEdit.MaxLength = 1024;
            this.descEdit.Multiline = true;
            this.descEdit.Name = "descEdit";
            this.descEdit.Size = new Size(313, 51);
            this.descEdit.TabIndex = 2;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(73, 96);
            this.label2.Margin = new Padding(3, 3, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Description";
            //
            // userNameEdit
            //
            this.userNameEdit.Location = new Point(76, 28);
            this.userNameEdit.MaxLength = 50;
            this.userNameEdit.Name = "userNameEdit";
            this.userNameEdit.Size = new Size(180, 20);
            this.userNameEdit.TabIndex = 0;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(73, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "User Name";
            //
            // pictureBox
            //
            this.pictureBox.Image = Resources.edit_user;
            this.pictureBox.Location = new Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(48, 48);
            this.pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 9;
            this.pictureBox.TabStop = false;
            //
            // fullNameEdit
            //
            this.fullNameEdit.Location = new Point(76, 70);
            this.fullNameEdit.MaxLength = 255;
            this.fullNameEdit.Name = "fullNameEdit";
            this.fullNameEdit.Size = new Size(180, 20);
            this.fullNameEdit.TabIndex = 1;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(73, 54);
            this.label3.Margin = new Padding(3, 3, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(54, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Full Name";
            //
            // passwordPanel
            //
            this.passwordPanel.Controls.Add(this.mustChangeCheck);
            this.passwordPanel.Controls.Add(this.password2Edit);
            this.passwordPanel.Controls.Add(this.label5);
            this.passwordPanel.Controls.Add(this.passwordEdit);
            this.passwordPanel.Controls.Add(this.label4);
            this.passwordPanel.Location = new Point(12, 169);
            this.passwordPanel.Name = "passwordPanel";
            this.passwordPanel.Size = new Size(377, 105);
            this.passwordPanel.TabIndex = 3;
            //
            // mustChangeCheck
            //
            this.mustChangeCheck.AutoSize = true;
            this.mustChangeCheck.Location = new Point(64, 84);
            this.mustChangeCheck.Name = "mustChangeCheck";
            this.mustChangeCheck.Size = new Size(220, 17);
            this.mustChangeCheck.TabIndex = 2;
            this.mustChangeCheck.Text = "User must change password at next login";
            this.mustChangeCheck.UseVisualStyleBackColor = true;
            //
            // password2Edit
            //
            this.password2Edit.Location = new Point(64, 58);
            this.password2Edit.MaxLength = 115;
            this.password2Edit.Name = "password2Edit";
            this.password2Edit.PasswordChar = '●';
            this.password2Edit.Size = new Size(180, 20);
            this.password2Edit.TabIndex = 1;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new Point(61, 42);
            this.label5.Margin = new Padding(3, 3, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(90, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Retype Password";
            //
            // passwordEdit
            //
            this.passwordEdit.Location = new Point(64, 16);
            this.passwordEdit.MaxLength = 115;
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.PasswordChar = '●';
            this.passwordEdit.Size = new Size(180, 20);
            this.passwordEdit.TabIndex = 0;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(61, 0);
            this.label4.Margin = new Padding(3, 3, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Password";
            //
            // checkboxesPanel
            //
            this.checkboxesPanel.Controls.Add(this.enabledCheck);
            this.checkboxesPanel.Controls.Add(this.neverExpiresCheck);
            this.checkboxesPanel.Location = new Point(12, 274);
            this.checkboxesPanel.Name = "checkboxesPanel";
            this.checkboxesPanel.Size = new Size(377, 49);
            this.checkboxesPanel.TabIndex = 4;
            //
            // enabledCheck
            //
            this.enabledCheck.AutoSize = true;
            this.enabledCheck.Location = new Point(64, 27);
            this.enabledCheck.Name = "enabledCheck";
            this.enabledCheck.Size = new Size(65, 17);
            this.enabledCheck.TabIndex = 1;
            this.enabledCheck.Text = "Enabled";
            this.enabledCheck.UseVisualStyleBackColor = true;
            //
            // neverExpiresCheck
            //
            this.neverExpiresCheck.AutoSize = true;
            this.neverExpiresCheck.Location = new Point(64, 4);
            this.neverExpiresCheck.Name = "neverExpiresCheck";
            this.neverExpiresCheck.Size = new Size(138, 17);
            this.neverExpiresCheck.TabIndex = 0;
            this.neverExpiresCheck.Text = "Password never expires";
            this.neverExpiresCheck.UseVisualStyleBackColor = true;
            //
            // EditUserForm
            //
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(401, 369);
            this.Controls.Add(this.checkboxesPanel);
            this.Controls.Add(this.passwordPanel);
            this.Controls.Add(this.fullNameEdit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.descEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.userNameEdit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditUserForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit User";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.passwordPanel.ResumeLayout(false);
            this.passwordPanel.PerformLayout();
            this.checkboxesPanel.ResumeLayout(false);
            this.checkboxesPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
