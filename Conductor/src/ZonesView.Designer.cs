namespace Conductor {
    partial class ZonesView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.zoneGrid = new Solmevo.Utility.CDataGridView(this.components);
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zoneToolbar = new Conductor.CToolStrip(this.components);
            this.addBttn = new System.Windows.Forms.ToolStripButton();
            this.editBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.editGroupsBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.bodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoneGrid)).BeginInit();
            this.zoneToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new System.Drawing.Point(51, 15);
            // 
            // iconBox
            // 
            this.iconBox.Image = global::Conductor.Properties.Resources.zones_icon;
            // 
            // bodyPanel
            // 
            this.bodyPanel.Controls.Add(this.zoneGrid);
            this.bodyPanel.Controls.Add(this.zoneToolbar);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(0, 53);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(687, 480);
            this.bodyPanel.TabIndex = 5;
            // 
            // zoneGrid
            // 
            this.zoneGrid.AllowUserToAddRows = false;
            this.zoneGrid.AllowUserToDeleteRows = false;
            this.zoneGrid.AllowUserToResizeRows = false;
            this.zoneGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.zoneGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.zoneGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zoneGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Name,
            this.col_Group,
            this.col_Description});
            this.zoneGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoneGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.zoneGrid.Location = new System.Drawing.Point(0, 0);
            this.zoneGrid.MultiSelect = false;
            this.zoneGrid.Name = "zoneGrid";
            this.zoneGrid.ReadOnly = true;
            this.zoneGrid.RowHeadersVisible = false;
            this.zoneGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.zoneGrid.ShowEditingIcon = false;
            this.zoneGrid.Size = new System.Drawing.Size(687, 451);
            this.zoneGrid.StoresColumnWidths = true;
            this.zoneGrid.EditKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.editBttn_Click);
            this.zoneGrid.DeleteKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.deleteBttn_Click);
            this.zoneGrid.InsertKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.addBttn_Click);
            this.zoneGrid.TabIndex = 3;
            this.zoneGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.zoneGrid_CellDoubleClick);
            this.zoneGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.zoneGrid_CellPainting);
            this.zoneGrid.SelectionChanged += new System.EventHandler(this.zoneGrid_SelectionChanged);
            this.zoneGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.zoneGrid_KeyDown);
            // 
            // col_Name
            // 
            this.col_Name.DataPropertyName = ZonesView.colName;
            this.col_Name.HeaderText = "Name";
            this.col_Name.Name = ZonesView.colName;
            this.col_Name.ReadOnly = true;
            // 
            // col_Group
            // 
            this.col_Group.DataPropertyName = ZonesView.colGroup;
            this.col_Group.HeaderText = "Group";
            this.col_Group.Name = ZonesView.colGroup;
            this.col_Group.ReadOnly = true;
            // 
            // col_Description
            // 
            this.col_Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Description.DataPropertyName = ZonesView.colDescription;
            this.col_Description.HeaderText = "Description";
            this.col_Description.Name = ZonesView.colDescription;
            this.col_Description.ReadOnly = true;
            // 
            // zoneToolbar
            // 
            this.zoneToolbar.AutoSize = false;
            this.zoneToolbar.BackColor = System.Drawing.SystemColors.Window;
            this.zoneToolbar.CanOverflow = false;
            this.zoneToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zoneToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zoneToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBttn,
            this.editBttn,
            this.toolStripSeparator1,
            this.deleteBttn,
            this.toolStripSeparator2,
            this.editGroupsBttn,
            this.toolStripSeparator3});
            this.zoneToolbar.Location = new System.Drawing.Point(0, 451);
            this.zoneToolbar.Name = "zoneToolbar";
            this.zoneToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.zoneToolbar.Size = new System.Drawing.Size(687, 29);
            this.zoneToolbar.TabIndex = 2;
            this.zoneToolbar.Text = "toolStrip1";
            // 
            // addBttn
            // 
            this.addBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addBttn.Image = global::Conductor.Properties.Resources.small_black_plus;
            this.addBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addBttn.Name = "addBttn";
            this.addBttn.Size = new System.Drawing.Size(23, 26);
            this.addBttn.Text = "Add Zone";
            this.addBttn.Click += new System.EventHandler(this.addBttn_Click);
            // 
            // editBttn
            // 
            this.editBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editBttn.Image = global::Conductor.Properties.Resources.small_black_pencil;
            this.editBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editBttn.Name = "editBttn";
            this.editBttn.Size = new System.Drawing.Size(23, 26);
            this.editBttn.Text = "Edit Zone";
            this.editBttn.ToolTipText = "Edit Selected Zone";
            this.editBttn.Click += new System.EventHandler(this.editBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // deleteBttn
            // 
            this.deleteBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteBttn.Image = global::Conductor.Properties.Resources.small_black_minus;
            this.deleteBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteBttn.Name = "deleteBttn";
            this.deleteBttn.Size = new System.Drawing.Size(23, 26);
            this.deleteBttn.Text = "Delete Zone";
            this.deleteBttn.ToolTipText = "Delete Selected Zone";
            this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // editGroupsBttn
            // 
            this.editGroupsBttn.Image = global::Conductor.Properties.Resources.zone_groups_bttn;
            this.editGroupsBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editGroupsBttn.Name = "editGroupsBttn";
            this.editGroupsBttn.Size = new System.Drawing.Size(104, 26);
            this.editGroupsBttn.Text = "Zone Groups...";
            this.editGroupsBttn.Click += new System.EventHandler(this.editGroupsBttn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 29);
            // 
            // ZonesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.bodyPanel);
            this.Name = "ZonesView";
            this.Load += new System.EventHandler(this.ZonesView_Load);
            this.Controls.SetChildIndex(this.bodyPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zoneGrid)).EndInit();
            this.zoneToolbar.ResumeLayout(false);
            this.zoneToolbar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel bodyPanel;
        private CToolStrip zoneToolbar;
        private System.Windows.Forms.ToolStripButton addBttn;
        private System.Windows.Forms.ToolStripButton editBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton deleteBttn;
        private Solmevo.Utility.CDataGridView zoneGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Description;
        private System.Windows.Forms.ToolStripButton editGroupsBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
