using System.Drawing;
using System.Windows.Forms;
using Conductor.Properties;

namespace Conductor
{
    partial class EditPasswordForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox;
        private Label messageLabel;
        private Label label1;
        private Label userLabel;
        private Panel currentPanel;
        private Label label2;
        private TextBox currentEdit;
        private Panel newPanel;
        private Label label3;
        private TextBox passwordEdit;
        private Label label4;
        private TextBox password2Edit;
        private Button okBttn;
        private Button cancelBttn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.messageLabel = new Label();
            this.label1 = new Label();
            this.userLabel = new Label();
            this.currentPanel = new Panel();
            this.label2 = new Label();
            this.currentEdit = new TextBox();
            this.newPanel = new Panel();
            this.label3 = new Label();
            this.passwordEdit = new TextBox();
            this.label4 = new Label();
            this.password2Edit = new TextBox();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.currentPanel.SuspendLayout();
            this.newPanel.SuspendLayout();
            this.SuspendLayout();
            this.pictureBox.Image = Resources.set_password;
            this.pictureBox.Location = new Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(48, 48);
            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabStop = false;
            this.messageLabel.Location = new Point(73, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(250, 40);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(73, 58);
            this.label1.Name = "label1";
            this.label1.Text = "User Name";
            this.userLabel.AutoSize = true;
            this.userLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.userLabel.Location = new Point(160, 58);
            this.userLabel.Name = "userLabel";
            this.currentPanel.Controls.Add(this.label2);
            this.currentPanel.Controls.Add(this.currentEdit);
            this.currentPanel.Location = new Point(70, 80);
            this.currentPanel.Name = "currentPanel";
            this.currentPanel.Size = new Size(253, 42);
            this.currentPanel.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Text = "Current Password";
            this.currentEdit.Location = new Point(6, 16);
            this.currentEdit.MaxLength = 115;
            this.currentEdit.Name = "currentEdit";
            this.currentEdit.PasswordChar = '●';
            this.currentEdit.Size = new Size(180, 20);
            this.currentEdit.TabIndex = 0;
            this.newPanel.Controls.Add(this.label3);
            this.newPanel.Controls.Add(this.passwordEdit);
            this.newPanel.Controls.Add(this.label4);
            this.newPanel.Controls.Add(this.password2Edit);
            this.newPanel.Location = new Point(70, 122);
            this.newPanel.Name = "newPanel";
            this.newPanel.Size = new Size(253, 84);
            this.newPanel.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Text = "New Password";
            this.passwordEdit.Location = new Point(6, 16);
            this.passwordEdit.MaxLength = 115;
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.PasswordChar = '●';
            this.passwordEdit.Size = new Size(180, 20);
            this.passwordEdit.TabIndex = 0;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 42);
            this.label4.Name = "label4";
            this.label4.Text = "Retype New Password";
            this.password2Edit.Location = new Point(6, 58);
            this.password2Edit.MaxLength = 115;
            this.password2Edit.Name = "password2Edit";
            this.password2Edit.PasswordChar = '●';
            this.password2Edit.Size = new Size(180, 20);
            this.password2Edit.TabIndex = 1;
            this.okBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okBttn.Location = new Point(167, 216);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 2;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(248, 216);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 3;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(335, 251);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.currentPanel);
            this.Controls.Add(this.newPanel);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPasswordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change Password";
            this.FormClosing += new FormClosingEventHandler(this.EditPasswordForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.currentPanel.ResumeLayout(false);
            this.currentPanel.PerformLayout();
            this.newPanel.ResumeLayout(false);
            this.newPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
