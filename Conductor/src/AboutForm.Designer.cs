using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components;
        private Label productLabel;
        private Label label1;
        private Label versionLabel;
        private Label label2;
        private Label licenseLabel;
        private Button okBttn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.productLabel = new Label();
            this.label1 = new Label();
            this.versionLabel = new Label();
            this.label2 = new Label();
            this.licenseLabel = new Label();
            this.okBttn = new Button();
            this.SuspendLayout();
            this.productLabel.AutoSize = true;
            this.productLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.productLabel.Location = new Point(12, 12);
            this.productLabel.Name = "productLabel";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Text = "Version";
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new Point(90, 48);
            this.versionLabel.Name = "versionLabel";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 70);
            this.label2.Name = "label2";
            this.label2.Text = "Licence";
            this.licenseLabel.Location = new Point(90, 70);
            this.licenseLabel.Name = "licenseLabel";
            this.licenseLabel.Size = new Size(222, 40);
            this.okBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okBttn.DialogResult = DialogResult.OK;
            this.okBttn.Location = new Point(237, 118);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 0;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.okBttn;
            this.ClientSize = new Size(324, 153);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.licenseLabel);
            this.Controls.Add(this.okBttn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
