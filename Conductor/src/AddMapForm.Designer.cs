using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class AddMapForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox;
        private Label label1;
        private TextBox nameEdit;
        private Label label2;
        private TextBox fileEdit;
        private Button browseBttn;
        private Button okBttn;
        private Button cancelBttn;
        private OpenFileDialog openFileDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.label1 = new Label();
            this.nameEdit = new TextBox();
            this.label2 = new Label();
            this.fileEdit = new TextBox();
            this.browseBttn = new Button();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            this.openFileDialog = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            this.pictureBox.Image = global::Conductor.Properties.Resources.mapview32;
            this.pictureBox.Location = new Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(48, 48);
            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(73, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Name";
            this.nameEdit.Location = new Point(76, 28);
            this.nameEdit.MaxLength = 255;
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new Size(300, 20);
            this.nameEdit.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(73, 54);
            this.label2.Name = "label2";
            this.label2.Text = "Image File";
            this.fileEdit.Location = new Point(76, 70);
            this.fileEdit.Name = "fileEdit";
            this.fileEdit.Size = new Size(300, 20);
            this.fileEdit.TabIndex = 1;
            this.browseBttn.Location = new Point(382, 68);
            this.browseBttn.Name = "browseBttn";
            this.browseBttn.Size = new Size(75, 23);
            this.browseBttn.TabIndex = 2;
            this.browseBttn.Text = "&Browse...";
            this.browseBttn.Click += new System.EventHandler(this.browseBttn_Click);
            this.okBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okBttn.Location = new Point(301, 110);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 3;
            this.okBttn.Text = "OK";
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(382, 110);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 4;
            this.cancelBttn.Text = "Cancel";
            this.openFileDialog.Filter = "Image Files (*.bmp,*.jpg,*.png,*.gif)|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All Files (*.*)|*.*";
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(469, 145);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fileEdit);
            this.Controls.Add(this.browseBttn);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddMapForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Map";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
