using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class EditHotspotForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox;
        private Label label1;
        private TextBox nameEdit;
        private Label label2;
        private Button colourBttn;
        private Label label3;
        private RadioButton zoneRadio;
        private RadioButton deviceRadio;
        private ComboBox linkCombo;
        private Button deleteBttn;
        private Button okBttn;
        private Button cancelBttn;
        private ColorDialog colorDialog;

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
            this.colourBttn = new Button();
            this.label3 = new Label();
            this.zoneRadio = new RadioButton();
            this.deviceRadio = new RadioButton();
            this.linkCombo = new ComboBox();
            this.deleteBttn = new Button();
            this.okBttn = new Button();
            this.cancelBttn = new Button();
            this.colorDialog = new ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            this.pictureBox.Image = global::Conductor.Properties.Resources.add_hotspot;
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
            this.nameEdit.Size = new Size(250, 20);
            this.nameEdit.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(73, 54);
            this.label2.Name = "label2";
            this.label2.Text = "Colour";
            this.colourBttn.FlatStyle = FlatStyle.Flat;
            this.colourBttn.Location = new Point(76, 70);
            this.colourBttn.Name = "colourBttn";
            this.colourBttn.Size = new Size(75, 23);
            this.colourBttn.TabIndex = 1;
            this.colourBttn.UseVisualStyleBackColor = false;
            this.colourBttn.Click += new System.EventHandler(this.colourBttn_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(73, 100);
            this.label3.Name = "label3";
            this.label3.Text = "Link To";
            this.zoneRadio.AutoSize = true;
            this.zoneRadio.Location = new Point(76, 116);
            this.zoneRadio.Name = "zoneRadio";
            this.zoneRadio.Size = new Size(60, 17);
            this.zoneRadio.TabIndex = 2;
            this.zoneRadio.Text = "&Zone";
            this.zoneRadio.CheckedChanged += new System.EventHandler(this.kindRadio_CheckedChanged);
            this.deviceRadio.AutoSize = true;
            this.deviceRadio.Location = new Point(150, 116);
            this.deviceRadio.Name = "deviceRadio";
            this.deviceRadio.Size = new Size(70, 17);
            this.deviceRadio.TabIndex = 3;
            this.deviceRadio.Text = "&Device";
            this.deviceRadio.CheckedChanged += new System.EventHandler(this.kindRadio_CheckedChanged);
            this.linkCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.linkCombo.Location = new Point(76, 140);
            this.linkCombo.Name = "linkCombo";
            this.linkCombo.Size = new Size(250, 21);
            this.linkCombo.TabIndex = 4;
            this.deleteBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.deleteBttn.Location = new Point(12, 180);
            this.deleteBttn.Name = "deleteBttn";
            this.deleteBttn.Size = new Size(75, 23);
            this.deleteBttn.TabIndex = 7;
            this.deleteBttn.Text = "De&lete";
            this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
            this.okBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okBttn.Location = new Point(170, 180);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new Size(75, 23);
            this.okBttn.TabIndex = 5;
            this.okBttn.Text = "OK";
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new Point(251, 180);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new Size(75, 23);
            this.cancelBttn.TabIndex = 6;
            this.cancelBttn.Text = "Cancel";
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new Size(338, 215);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.colourBttn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.zoneRadio);
            this.Controls.Add(this.deviceRadio);
            this.Controls.Add(this.linkCombo);
            this.Controls.Add(this.deleteBttn);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditHotspotForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Hotspot";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
