namespace Conductor {
    // This is a UserControl class that displays a container that will contain a list of strings, 
    // and it can also provide a set of toolbar buttons for the user to work with

    public partial class AttributeListControl : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// Designer-generated method that initializes GUI components
        private void InitializeComponent() 
        {
            components = new System.ComponentModel.Container();
            attrPanel = new System.Windows.Forms.Panel();
            attrListBox = new Conductor.CListBox(components);
            attrToolbar = new Conductor.CToolStrip(components);
            addAttrBttn = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            deleteAttrBttn = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            manageAttrsBttn = new System.Windows.Forms.ToolStripButton();
            attrPanel.SuspendLayout();
            attrToolbar.SuspendLayout();
            SuspendLayout();
            // 
            // attrPanel
            // 
            attrPanel.Controls.Add(attrListBox);
            attrPanel.Controls.Add(attrToolbar);
            attrPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            attrPanel.Location = new System.Drawing.Point(0, 0);
            attrPanel.Name = "attrPanel";
            attrPanel.Size = new System.Drawing.Size(260, 189);
            attrPanel.TabIndex = 8;
            // 
            // attrListBox
            // 
            attrListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            attrListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            attrListBox.FormattingEnabled = true;
            attrListBox.IntegralHeight = false;
            attrListBox.ItemHeight = 17;
            attrListBox.Location = new System.Drawing.Point(0, 0);
            attrListBox.Name = "attrListBox";
            attrListBox.Size = new System.Drawing.Size(260, 160);
            attrListBox.TabIndex = 6;
            attrListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.attrListBox_DrawItem);
            attrListBox.SelectedIndexChanged += new System.EventHandler(this.attrListBox_SelectedIndexChanged);
            attrListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.attrListBox_KeyDown);
            attrListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.attrListBox_KeyPress);
            // 
            // attrToolbar
            // 
            attrToolbar.AutoSize = false;
            attrToolbar.BackColor = System.Drawing.SystemColors.Window;
            attrToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            attrToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            attrToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { addAttrBttn, toolStripSeparator2, deleteAttrBttn, toolStripSeparator1, manageAttrsBttn });
            attrToolbar.Location = new System.Drawing.Point(0, 160);
            attrToolbar.Name = "attrToolbar";
            attrToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            attrToolbar.Size = new System.Drawing.Size(260, 29);
            attrToolbar.TabIndex = 0;
            attrToolbar.Text = "toolStrip1";
            // 
            // addAttrBttn
            // 
            addAttrBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            addAttrBttn.Image = global::Conductor.Properties.Resources.small_black_plus;
            addAttrBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            addAttrBttn.Name = "addAttrBttn";
            addAttrBttn.Size = new System.Drawing.Size(29, 26);
            addAttrBttn.Text = "Add attribute";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // deleteAttrBttn
            // 
            deleteAttrBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            deleteAttrBttn.Image = global::Conductor.Properties.Resources.small_black_minus;
            deleteAttrBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            deleteAttrBttn.Name = "deleteAttrBttn";
            deleteAttrBttn.Size = new System.Drawing.Size(23, 26);
            deleteAttrBttn.Text = "Delete attribute";
            deleteAttrBttn.Click += new System.EventHandler(this.deleteAttrBttn_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // manageAttrsBttn
            // 
            manageAttrsBttn.Image = global::Conductor.Properties.Resources.small_black_pencil;
            manageAttrsBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            manageAttrsBttn.Name = "manageAttrsBttn";
            manageAttrsBttn.Size = new System.Drawing.Size(125, 26);
            manageAttrsBttn.Text = "Manage &Attributes";
            manageAttrsBttn.Click += new System.EventHandler(this.manageAttrsBttn_Click);
            // 
            // AttributeListControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(attrPanel);
            Name = "AttributeListControl";
            Size = new System.Drawing.Size(260, 189);
            Load += new System.EventHandler(this.AttributeListControl_Load);
            attrPanel.ResumeLayout(false);
            attrToolbar.ResumeLayout(false);
            attrToolbar.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStripButton deleteAttrBttn;
        private CToolStrip attrToolbar;
        private System.Windows.Forms.ToolStripDropDownButton addAttrBttn;
        private CListBox attrListBox;
        private System.Windows.Forms.ToolStripButton manageAttrsBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Panel attrPanel;
    }
}
