using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class ConnectionEditorForm
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private ListBox serverList;
        private Button addServerBttn;
        private Button deleteServerBttn;
        private GroupBox serverGroup;
        private Label label2;
        private TextBox nameEdit;
        private Label label3;
        private ComboBox dbAddressCombo;
        private Label label4;
        private NumericUpDown dbPortEdit;
        private Label label5;
        private TextBox dbLoginEdit;
        private Label label6;
        private TextBox dbPasswordEdit;
        private Label label7;
        private TextBox serverAddressEdit;
        private Label label8;
        private NumericUpDown serverPortEdit;
        private Label label9;
        private ComboBox rewriteCombo;
        private GroupBox loginGroup;
        private Label label10;
        private TextBox userNameEdit;
        private Label label11;
        private TextBox passwordEdit;
        private CheckBox storePasswordCheck;
        private Button okBttn;
        private Button cancelBttn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private static Label label(string text, int x, int y)
        {
            return new Label { AutoSize = true, Location = new Point(x, y + 3), Text = text };
        }

        private void InitializeComponent()
        {
            this.label1 = label("Servers", 12, 9);
            this.serverList = new ListBox();
            this.addServerBttn = new Button();
            this.deleteServerBttn = new Button();
            this.serverGroup = new GroupBox();
            this.label2 = label("Name", 10, 22);
            this.nameEdit = new TextBox();
            this.label3 = label("Database Address", 10, 50);
            this.dbAddressCombo = new ComboBox();
            this.label4 = label("Database Port", 10, 78);
            this.dbPortEdit = new NumericUpDown();
            this.label5 = label("Database Login", 10, 106);
            this.dbLoginEdit = new TextBox();
            this.label6 = label("Database Password", 10, 134);
            this.dbPasswordEdit = new TextBox();
            this.label7 = label("Conductor Server Address", 10, 162);
            this.serverAddressEdit = new TextBox();
            this.label8 = label("Conductor Server Port", 10, 190);
            this.serverPortEdit = new NumericUpDown();
            this.label9 = label("URL Rewrite Mode", 10, 218);
            this.rewriteCombo = new ComboBox();
            this.loginGroup = new GroupBox();
            this.label10 = label("User Name", 10, 22);
            this.userNameEdit = new TextBox();
            this.label11 = label("Password", 10, 50);
            this.passwordEdit = new TextBox();
            this.storePasswordCheck = new CheckBox();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dbPortEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverPortEdit)).BeginInit();
            this.serverGroup.SuspendLayout();
            this.loginGroup.SuspendLayout();
            this.SuspendLayout();
            this.serverList.IntegralHeight = false;
            this.serverList.Location = new Point(12, 28);
            this.serverList.Name = "serverList";
            this.serverList.Size = new Size(150, 220);
            this.serverList.TabIndex = 0;
            this.serverList.SelectedIndexChanged += new System.EventHandler(this.serverList_SelectedIndexChanged);
            this.addServerBttn.Location = new Point(12, 254);
            this.addServerBttn.Name = "addServerBttn";
            this.addServerBttn.Size = new Size(72, 23);
            this.addServerBttn.TabIndex = 1;
            this.addServerBttn.Text = "Add";
            this.addServerBttn.UseVisualStyleBackColor = true;
            this.addServerBttn.Click += new System.EventHandler(this.addServerBttn_Click);
            this.deleteServerBttn.Location = new Point(90, 254);
            this.deleteServerBttn.Name = "deleteServerBttn";
            this.deleteServerBttn.Size = new Size(72, 23);
            this.deleteServerBttn.TabIndex = 2;
            this.deleteServerBttn.Text = "Delete";
            this.deleteServerBttn.UseVisualStyleBackColor = true;
            this.deleteServerBttn.Click += new System.EventHandler(this.deleteServerBttn_Click);
            this.serverGroup.Controls.AddRange(new Control[] {
                this.label2, this.nameEdit, this.label3, this.dbAddressCombo, this.label4, this.dbPortEdit,
                this.label5, this.dbLoginEdit, this.label6, this.dbPasswordEdit, this.label7, this.serverAddressEdit,
                this.label8, this.serverPortEdit, this.label9, this.rewriteCombo });
            this.serverGroup.Location = new Point(175, 12);
            this.serverGroup.Name = "serverGroup";
            this.serverGroup.Size = new Size(333, 252);
            this.serverGroup.TabIndex = 3;
            this.serverGroup.TabStop = false;
            this.serverGroup.Text = "Server";
            this.nameEdit.Location = new Point(150, 22);
            this.nameEdit.MaxLength = 100;
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new Size(170, 20);
            this.nameEdit.TabIndex = 0;
            this.nameEdit.TextChanged += new System.EventHandler(this.nameEdit_TextChanged);
            this.dbAddressCombo.Location = new Point(150, 50);
            this.dbAddressCombo.Name = "dbAddressCombo";
            this.dbAddressCombo.Size = new Size(170, 21);
            this.dbAddressCombo.TabIndex = 1;
            this.dbAddressCombo.DropDown += new System.EventHandler(this.dbAddressCombo_DropDown);
            this.dbPortEdit.Location = new Point(150, 78);
            this.dbPortEdit.Maximum = 32767;
            this.dbPortEdit.Minimum = 1;
            this.dbPortEdit.Name = "dbPortEdit";
            this.dbPortEdit.Size = new Size(70, 20);
            this.dbPortEdit.TabIndex = 2;
            this.dbPortEdit.Value = 5432;
            this.dbLoginEdit.Location = new Point(150, 106);
            this.dbLoginEdit.Name = "dbLoginEdit";
            this.dbLoginEdit.Size = new Size(170, 20);
            this.dbLoginEdit.TabIndex = 3;
            this.dbPasswordEdit.Location = new Point(150, 134);
            this.dbPasswordEdit.Name = "dbPasswordEdit";
            this.dbPasswordEdit.PasswordChar = '●';
            this.dbPasswordEdit.Size = new Size(170, 20);
            this.dbPasswordEdit.TabIndex = 4;
            this.serverAddressEdit.Location = new Point(150, 162);
            this.serverAddressEdit.Name = "serverAddressEdit";
            this.serverAddressEdit.Size = new Size(170, 20);
            this.serverAddressEdit.TabIndex = 5;
            this.serverPortEdit.Location = new Point(150, 190);
            this.serverPortEdit.Maximum = 32767;
            this.serverPortEdit.Minimum = 1;
            this.serverPortEdit.Name = "serverPortEdit";
            this.serverPortEdit.Size = new Size(70, 20);
            this.serverPortEdit.TabIndex = 6;
            this.serverPortEdit.Value = 80;
            this.rewriteCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rewriteCombo.Items.AddRange(new object[] { "None", "Partial", "Full" });
            this.rewriteCombo.Location = new Point(150, 218);
            this.rewriteCombo.Name = "rewriteCombo";
            this.rewriteCombo.Size = new Size(100, 21);
            this.rewriteCombo.TabIndex = 7;
            this.loginGroup.Controls.AddRange(new Control[] {
                this.label10, this.userNameEdit, this.label11, this.passwordEdit, this.storePasswordCheck });
            this.loginGroup.Location = new Point(12, 280);
            this.loginGroup.Name = "loginGroup";
            this.loginGroup.Size = new Size(496, 80);
            this.loginGroup.TabIndex = 4;
            this.loginGroup.TabStop = false;
            this.loginGroup.Text = "Login";
            this.userNameEdit.Location = new Point(100, 22);
            this.userNameEdit.MaxLength = 50;
            this.userNameEdit.Name = "userNameEdit";
            this.userNameEdit.Size = new Size(160, 20);
            this.userNameEdit.TabIndex = 0;
            this.passwordEdit.Location = new Point(100, 50);
            this.passwordEdit.MaxLength = 115;
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.PasswordChar = '●';
            this.passwordEdit.Size = new Size(160, 20);
            this.passwordEdit.TabIndex = 1;
            this.storePasswordCheck.AutoSize = true;
            this.storePasswordCheck.Location = new Point(280, 52);
            this.storePasswordCheck.Name = "storePasswordCheck";
            this.storePasswordCheck.TabIndex = 2;
            this.storePasswordCheck.Text = "Store Password";
            this.storePasswordCheck.UseVisualStyleBackColor = true;
            this.okBttn.Location = new Point(352, 372);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 5;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(433, 372);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 6;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(520, 407);
            this.Controls.AddRange(new Control[] {
                this.label1, this.serverList, this.addServerBttn, this.deleteServerBttn, this.serverGroup,
                this.loginGroup, this.okBttn, this.cancelBttn });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionEditorForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Connect to Conductor";
            ((System.ComponentModel.ISupportInitialize)(this.dbPortEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverPortEdit)).EndInit();
            this.serverGroup.ResumeLayout(false);
            this.serverGroup.PerformLayout();
            this.loginGroup.ResumeLayout(false);
            this.loginGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
