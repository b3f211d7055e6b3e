using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class LogEntryViewerForm
    {
        private System.ComponentModel.IContainer components;
        public PictureBox icon;
        public Label iconLabel;
        public Label dateLabel;
        public Label sourceLabel;
        public Label threadLabel;
        public RichTextBox richTextBox;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button closeBttn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.icon = new PictureBox();
            this.iconLabel = new Label();
            this.label1 = new Label();
            this.dateLabel = new Label();
            this.label2 = new Label();
            this.sourceLabel = new Label();
            this.label3 = new Label();
            this.threadLabel = new Label();
            this.richTextBox = new RichTextBox();
            this.closeBttn = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.icon)).BeginInit();
            this.SuspendLayout();
            this.icon.Location = new Point(12, 12);
            this.icon.Name = "icon";
            this.icon.Size = new Size(16, 16);
            this.icon.SizeMode = PictureBoxSizeMode.Zoom;
            this.icon.TabStop = false;
            this.iconLabel.AutoSize = true;
            this.iconLabel.Location = new Point(34, 14);
            this.iconLabel.Name = "iconLabel";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 38);
            this.label1.Name = "label1";
            this.label1.Text = "Date";
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new Point(80, 38);
            this.dateLabel.Name = "dateLabel";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Source";
            this.sourceLabel.AutoSize = true;
            this.sourceLabel.Location = new Point(80, 58);
            this.sourceLabel.Name = "sourceLabel";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Text = "Thread";
            this.threadLabel.AutoSize = true;
            this.threadLabel.Location = new Point(80, 78);
            this.threadLabel.Name = "threadLabel";
            this.richTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox.BackColor = SystemColors.Window;
            this.richTextBox.Location = new Point(12, 102);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.Size = new Size(460, 218);
            this.richTextBox.TabIndex = 1;
            this.closeBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeBttn.DialogResult = DialogResult.Cancel;
            this.closeBttn.Location = new Point(397, 330);
            this.closeBttn.Name = "closeBttn";
            this.closeBttn.Size = new Size(75, 23);
            this.closeBttn.TabIndex = 0;
            this.closeBttn.Text = "Close";
            this.closeBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.closeBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.closeBttn;
            this.ClientSize = new Size(484, 365);
            this.Controls.Add(this.icon);
            this.Controls.Add(this.iconLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.threadLabel);
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.closeBttn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(300, 250);
            this.Name = "LogEntryViewerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Log Entry";
            ((System.ComponentModel.ISupportInitialize)(this.icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
