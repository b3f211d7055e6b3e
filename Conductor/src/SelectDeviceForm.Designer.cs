using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class SelectDeviceForm
    {
        private System.ComponentModel.IContainer components;
        private ListBox deviceList;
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
            this.deviceList = new ListBox();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            this.SuspendLayout();
            this.deviceList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.deviceList.IntegralHeight = false;
            this.deviceList.Location = new Point(12, 12);
            this.deviceList.Name = "deviceList";
            this.deviceList.SelectionMode = SelectionMode.MultiExtended;
            this.deviceList.Size = new Size(260, 268);
            this.deviceList.TabIndex = 0;
            this.okBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okBttn.Location = new Point(116, 290);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 1;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(197, 290);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 2;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(284, 325);
            this.Controls.Add(this.deviceList);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(220, 200);
            this.Name = "SelectDeviceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Device";
            this.ResumeLayout(false);
        }
    }
}
