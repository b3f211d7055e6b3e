using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class CreateDevicesWizardEditDeviceForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox;
        private Label nameLabel;
        private TextBox nameEdit;
        private Label label2;
        private ZoneListControl zonesList;
        private Label label3;
        private AttributeListControl attrsList;
        private Label label4;
        private ComboBox gpoCombo;
        private Label label5;
        private NumericUpDown portEdit;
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
            this.nameLabel = new Label();
            this.nameEdit = new TextBox();
            this.label2 = new Label();
            this.zonesList = new ZoneListControl();
            this.label3 = new Label();
            this.attrsList = new AttributeListControl();
            this.label4 = new Label();
            this.gpoCombo = new ComboBox();
            this.label5 = new Label();
            this.portEdit = new NumericUpDown();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portEdit)).BeginInit();
            this.SuspendLayout();
            this.pictureBox.Image = global::Conductor.Properties.Resources.edit_device;
            this.pictureBox.Location = new Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(48, 48);
            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabStop = false;
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(63, 12);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Device Name";
            this.nameEdit.Location = new Point(66, 28);
            this.nameEdit.MaxLength = 50;
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new Size(290, 20);
            this.nameEdit.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(63, 54);
            this.label2.Name = "label2";
            this.label2.Text = "Zones";
            this.zonesList.BackColor = SystemColors.Window;
            this.zonesList.Location = new Point(66, 70);
            this.zonesList.Name = "zonesList";
            this.zonesList.Size = new Size(290, 200);
            this.zonesList.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(382, 12);
            this.label3.Name = "label3";
            this.label3.Text = "Attributes";
            this.attrsList.Location = new Point(385, 28);
            this.attrsList.Name = "attrsList";
            this.attrsList.ShowManageButton = true;
            this.attrsList.Size = new Size(224, 242);
            this.attrsList.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(63, 280);
            this.label4.Name = "label4";
            this.label4.Text = "Intercom Control GPO";
            this.gpoCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.gpoCombo.Items.AddRange(new object[] { "1", "2" });
            this.gpoCombo.Location = new Point(66, 296);
            this.gpoCombo.Name = "gpoCombo";
            this.gpoCombo.Size = new Size(120, 21);
            this.gpoCombo.TabIndex = 3;
            this.gpoCombo.SelectedIndex = 1;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(189, 280);
            this.label5.Name = "label5";
            this.label5.Text = "Intercom Control Port";
            this.portEdit.Location = new Point(192, 296);
            this.portEdit.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.portEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.portEdit.Name = "portEdit";
            this.portEdit.Size = new Size(120, 20);
            this.portEdit.TabIndex = 4;
            this.portEdit.Value = new decimal(new int[] { 7262, 0, 0, 0 });
            this.okBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okBttn.Location = new Point(453, 330);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 5;
            this.okBttn.Text = "OK";
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(534, 330);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 6;
            this.cancelBttn.Text = "Cancel";
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(621, 365);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.zonesList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.attrsList);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gpoCombo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.portEdit);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateDevicesWizardEditDeviceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Device";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
