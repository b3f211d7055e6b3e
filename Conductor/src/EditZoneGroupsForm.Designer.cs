using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    partial class EditZoneGroupsForm
    {
        private System.ComponentModel.IContainer components;
        private ListBox groupListBox;
        private Label label1;
        private TextBox nameEdit;
        private Label label2;
        private Button colourBttn;
        private Button addBttn;
        private Button updateBttn;
        private Button deleteBttn;
        private Button closeBttn;
        private ColorDialog colorDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupListBox = new ListBox();
            this.label1 = new Label();
            this.nameEdit = new TextBox();
            this.label2 = new Label();
            this.colourBttn = new Button();
            this.addBttn = new Button();
            this.updateBttn = new Button();
            this.deleteBttn = new Button();
            this.closeBttn = new Button();
            this.colorDialog = new ColorDialog();
            this.SuspendLayout();
            this.groupListBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.groupListBox.IntegralHeight = false;
            this.groupListBox.ItemHeight = 17;
            this.groupListBox.Location = new Point(12, 12);
            this.groupListBox.Name = "groupListBox";
            this.groupListBox.Size = new Size(200, 220);
            this.groupListBox.TabIndex = 0;
            this.groupListBox.DrawItem += new DrawItemEventHandler(this.groupListBox_DrawItem);
            this.groupListBox.SelectedIndexChanged += new System.EventHandler(this.groupListBox_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(224, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Name";
            this.nameEdit.Location = new Point(227, 28);
            this.nameEdit.MaxLength = 255;
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new Size(180, 20);
            this.nameEdit.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(224, 54);
            this.label2.Name = "label2";
            this.label2.Text = "Colour";
            this.colourBttn.BackColor = Color.LightSkyBlue;
            this.colourBttn.FlatStyle = FlatStyle.Flat;
            this.colourBttn.Location = new Point(227, 70);
            this.colourBttn.Name = "colourBttn";
            this.colourBttn.Size = new Size(75, 23);
            this.colourBttn.TabIndex = 2;
            this.colourBttn.UseVisualStyleBackColor = false;
            this.colourBttn.Click += new System.EventHandler(this.colourBttn_Click);
            this.addBttn.Location = new Point(227, 110);
            this.addBttn.Name = "addBttn";
            this.addBttn.Size = new Size(85, 23);
            this.addBttn.TabIndex = 3;
            this.addBttn.Text = "&Add";
            this.addBttn.Click += new System.EventHandler(this.addBttn_Click);
            this.updateBttn.Location = new Point(227, 139);
            this.updateBttn.Name = "updateBttn";
            this.updateBttn.Size = new Size(85, 23);
            this.updateBttn.TabIndex = 4;
            this.updateBttn.Text = "&Update";
            this.updateBttn.Click += new System.EventHandler(this.updateBttn_Click);
            this.deleteBttn.Location = new Point(227, 168);
            this.deleteBttn.Name = "deleteBttn";
            this.deleteBttn.Size = new Size(85, 23);
            this.deleteBttn.TabIndex = 5;
            this.deleteBttn.Text = "&Delete";
            this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
            this.closeBttn.DialogResult = DialogResult.Cancel;
            this.closeBttn.Location = new Point(332, 209);
            this.closeBttn.Name = "closeBttn";
            this.closeBttn.Size = new Size(75, 23);
            this.closeBttn.TabIndex = 6;
            this.closeBttn.Text = "Close";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.closeBttn;
            this.ClientSize = new Size(419, 244);
            this.Controls.Add(this.groupListBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.colourBttn);
            this.Controls.Add(this.addBttn);
            this.Controls.Add(this.updateBttn);
            this.Controls.Add(this.deleteBttn);
            this.Controls.Add(this.closeBttn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditZoneGroupsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Zone Groups";
            this.Load += new System.EventHandler(this.EditZoneGroupsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
