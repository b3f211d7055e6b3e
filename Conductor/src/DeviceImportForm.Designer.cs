using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class DeviceImportForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox;
        private Label label1;
        private TextBox fileEdit;
        private Button browseBttn;
        private Button importBttn;
        private Label label2;
        private TextBox resultsEdit;
        private Button closeBttn;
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
            this.fileEdit = new TextBox();
            this.browseBttn = new Button();
            this.importBttn = new Button();
            this.label2 = new Label();
            this.resultsEdit = new TextBox();
            this.closeBttn = new Button();
            this.openFileDialog = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            this.pictureBox.Image = global::Conductor.Properties.Resources.device_import16;
            this.pictureBox.Location = new Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(48, 48);
            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(63, 12);
            this.label1.Name = "label1";
            this.label1.Text = "CSV File";
            this.fileEdit.Location = new Point(66, 28);
            this.fileEdit.Name = "fileEdit";
            this.fileEdit.Size = new Size(320, 20);
            this.fileEdit.TabIndex = 0;
            this.browseBttn.Location = new Point(392, 26);
            this.browseBttn.Name = "browseBttn";
            this.browseBttn.Size = new Size(75, 23);
            this.browseBttn.TabIndex = 1;
            this.browseBttn.Text = "&Browse...";
            this.browseBttn.Click += new System.EventHandler(this.browseBttn_Click);
            this.importBttn.Location = new Point(392, 55);
            this.importBttn.Name = "importBttn";
            this.importBttn.Size = new Size(75, 23);
            this.importBttn.TabIndex = 2;
            this.importBttn.Text = "&Import";
            this.importBttn.Click += new System.EventHandler(this.importBttn_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(63, 84);
            this.label2.Name = "label2";
            this.label2.Text = "Results";
            this.resultsEdit.Location = new Point(66, 100);
            this.resultsEdit.Multiline = true;
            this.resultsEdit.Name = "resultsEdit";
            this.resultsEdit.ReadOnly = true;
            this.resultsEdit.ScrollBars = ScrollBars.Both;
            this.resultsEdit.Size = new Size(401, 180);
            this.resultsEdit.TabIndex = 3;
            this.resultsEdit.WordWrap = false;
            this.closeBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeBttn.DialogResult = DialogResult.Cancel;
            this.closeBttn.Location = new Point(392, 292);
            this.closeBttn.Name = "closeBttn";
            this.closeBttn.Size = new Size(75, 23);
            this.closeBttn.TabIndex = 4;
            this.closeBttn.Text = "Close";
            this.openFileDialog.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.closeBttn;
            this.ClientSize = new Size(479, 327);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fileEdit);
            this.Controls.Add(this.browseBttn);
            this.Controls.Add(this.importBttn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.resultsEdit);
            this.Controls.Add(this.closeBttn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceImportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import Devices";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
