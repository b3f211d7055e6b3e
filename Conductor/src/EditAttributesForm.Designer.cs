namespace Conductor
{
    partial class EditAttributesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okBttn = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.attrListBox = new System.Windows.Forms.ListBox();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.addBttn = new System.Windows.Forms.ToolStripButton();
            this.editBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteBttn = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBttn.Location = new System.Drawing.Point(233, 341);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 1;
            this.okBttn.Text = "Close";
            this.okBttn.UseVisualStyleBackColor = true;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = Conductor.Properties.Resources.edit_attr;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 13;
            this.pictureBox.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.attrListBox);
            this.panel1.Controls.Add(this.toolbar);
            this.panel1.Location = new System.Drawing.Point(66, 12);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(242, 317);
            this.panel1.TabIndex = 0;
            // 
            // attrListBox
            // 
            this.attrListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attrListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.attrListBox.FormattingEnabled = true;
            this.attrListBox.IntegralHeight = false;
            this.attrListBox.ItemHeight = 17;
            this.attrListBox.Location = new System.Drawing.Point(0, 0);
            this.attrListBox.Name = "attrListBox";
            this.attrListBox.Size = new System.Drawing.Size(242, 292);
            this.attrListBox.TabIndex = 0;
            this.attrListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.attrListBox_DrawItem);
            this.attrListBox.SelectedIndexChanged += new System.EventHandler(this.attrListBox_SelectedIndexChanged);
            this.attrListBox.DoubleClick += new System.EventHandler(this.attrListBox_DoubleClick);
            this.attrListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.attrListBox_KeyDown);
            this.attrListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.attrListBox_KeyPress);
            // 
            // toolbar
            // 
            this.toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBttn,
            this.editBttn,
            this.toolStripSeparator1,
            this.deleteBttn});
            this.toolbar.Location = new System.Drawing.Point(0, 292);
            this.toolbar.Name = "toolbar";
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(242, 25);
            this.toolbar.TabIndex = 1;
            this.toolbar.Text = "toolStrip1";
            // 
            // addBttn
            // 
            this.addBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addBttn.Image = Conductor.Properties.Resources.small_black_plus;
            this.addBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addBttn.Name = "addBttn";
            this.addBttn.Size = new System.Drawing.Size(23, 22);
            this.addBttn.Text = "Add attribute";
            this.addBttn.Click += new System.EventHandler(this.addBttn_Click);
            // 
            // editBttn
            // 
            this.editBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editBttn.Image = Conductor.Properties.Resources.small_black_pencil;
            this.editBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editBttn.Name = "editBttn";
            this.editBttn.Size = new System.Drawing.Size(23, 22);
            this.editBttn.Text = "Edit attribute";
            this.editBttn.Click += new System.EventHandler(this.editBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // deleteBttn
            // 
            this.deleteBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteBttn.Image = Conductor.Properties.Resources.small_black_minus;
            this.deleteBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteBttn.Name = "deleteBttn";
            this.deleteBttn.Size = new System.Drawing.Size(23, 22);
            this.deleteBttn.Text = "Delete attribute";
            this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
            // 
            // EditAttributesForm
            // 
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.okBttn;
            this.ClientSize = new System.Drawing.Size(320, 376);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditAttributesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Attributes";
            this.Load += new System.EventHandler(this.EditAttributesForm_Load);
            this.Shown += new System.EventHandler(this.EditAttributesForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox attrListBox;
        private System.Windows.Forms.ToolStrip toolbar;
        private System.Windows.Forms.ToolStripButton addBttn;
        private System.Windows.Forms.ToolStripButton editBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton deleteBttn;
    }
}
