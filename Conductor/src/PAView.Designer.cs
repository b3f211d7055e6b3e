namespace Conductor
{
    partial class PAView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.topButtonPanel = new System.Windows.Forms.Panel();
            this.topLeftPanel = new System.Windows.Forms.Panel();
            this.listPanel = new System.Windows.Forms.Panel();
            this.paZonesGrid = new Solmevo.Utility.CDataGridView(this.components);
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolbar = new Conductor.CToolStrip(this.components);
            this.leftSelectionPanel = new System.Windows.Forms.Panel();
            this.selectedZonesLabel = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.callAdvancedBttn = new System.Windows.Forms.Button();
            this.callWithMapBttn = new System.Windows.Forms.Button();
            this.callSelectedBttn = new System.Windows.Forms.Button();
            this.callAllBttn = new System.Windows.Forms.Button();
            this.liveHeaderPanel = new System.Windows.Forms.Panel();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.callDeviceMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.bodyPanel.SuspendLayout();
            this.pages.SuspendLayout();
            this.topButtonPanel.SuspendLayout();
            this.topLeftPanel.SuspendLayout();
            this.listPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paZonesGrid)).BeginInit();
            this.leftSelectionPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new System.Drawing.Point(51, 15);
            // 
            // iconBox
            // 
            this.iconBox.Image = global::Conductor.Properties.Resources.bells_icon;
            // 
            // bodyPanel
            // 
            this.bodyPanel.BackColor = System.Drawing.SystemColors.Control;
            this.bodyPanel.Controls.Add(this.pages);
            this.bodyPanel.Controls.Add(this.topButtonPanel);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(0, 53);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(687, 480);
            this.bodyPanel.TabIndex = 5;
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pages.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pages.Location = new System.Drawing.Point(0, 367);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(687, 113);
            this.pages.TabIndex = 5;
            this.pages.Layout += new System.Windows.Forms.LayoutEventHandler(this.layoutBasePanel_Layout);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(679, 75);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // topButtonPanel
            // 
            this.topButtonPanel.Controls.Add(this.topLeftPanel);
            this.topButtonPanel.Controls.Add(this.buttonPanel);
            this.topButtonPanel.Controls.Add(this.liveHeaderPanel);
            this.topButtonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.topButtonPanel.Name = "topButtonPanel";
            this.topButtonPanel.Size = new System.Drawing.Size(687, 367);
            this.topButtonPanel.TabIndex = 4;
            // 
            // topLeftPanel
            // 
            this.topLeftPanel.Controls.Add(this.listPanel);
            this.topLeftPanel.Controls.Add(this.leftSelectionPanel);
            this.topLeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topLeftPanel.Location = new System.Drawing.Point(0, 37);
            this.topLeftPanel.Name = "topLeftPanel";
            this.topLeftPanel.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.topLeftPanel.Size = new System.Drawing.Size(512, 330);
            this.topLeftPanel.TabIndex = 22;
            // 
            // listPanel
            // 
            this.listPanel.Controls.Add(this.paZonesGrid);
            this.listPanel.Controls.Add(this.toolbar);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Location = new System.Drawing.Point(0, 71);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(510, 259);
            this.listPanel.TabIndex = 14;
            // 
            // paZonesGrid
            // 
            this.paZonesGrid.AllowUserToAddRows = false;
            this.paZonesGrid.AllowUserToDeleteRows = false;
            this.paZonesGrid.AllowUserToResizeRows = false;
            this.paZonesGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.paZonesGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.paZonesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.paZonesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Name,
            this.col_Group,
            this.col_Description});
            this.paZonesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paZonesGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.paZonesGrid.Location = new System.Drawing.Point(0, 0);
            this.paZonesGrid.Name = "paZonesGrid";
            this.paZonesGrid.ReadOnly = true;
            this.paZonesGrid.RowHeadersVisible = false;
            this.paZonesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.paZonesGrid.Size = new System.Drawing.Size(510, 234);
            this.paZonesGrid.StoresColumnWidths = true;
            this.paZonesGrid.TabIndex = 15;
            this.paZonesGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.zonesGrid_CellPainting);
            this.paZonesGrid.SelectionChanged += new System.EventHandler(this.paZonesGrid_SelectionChanged);
            this.paZonesGrid.Enter += new System.EventHandler(this.paZonesGrid_Enter);
            // 
            // col_Name
            // 
            this.col_Name.DataPropertyName = "col_Name";
            this.col_Name.HeaderText = "Name";
            this.col_Name.Name = "col_Name";
            this.col_Name.ReadOnly = true;
            this.col_Name.Width = 150;
            // 
            // col_Group
            // 
            this.col_Group.DataPropertyName = "col_Group";
            this.col_Group.HeaderText = "Group";
            this.col_Group.Name = "col_Group";
            this.col_Group.ReadOnly = true;
            // 
            // col_Description
            // 
            this.col_Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Description.DataPropertyName = "col_Description";
            this.col_Description.HeaderText = "Description";
            this.col_Description.Name = "col_Description";
            this.col_Description.ReadOnly = true;
            // 
            // toolbar
            // 
            this.toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Location = new System.Drawing.Point(0, 234);
            this.toolbar.Name = "toolbar";
            this.toolbar.Padding = new System.Windows.Forms.Padding(0, 2, 1, 0);
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(510, 25);
            this.toolbar.TabIndex = 16;
            this.toolbar.Text = "toolStrip1";
            // 
            // leftSelectionPanel
            // 
            this.leftSelectionPanel.Controls.Add(this.selectedZonesLabel);
            this.leftSelectionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.leftSelectionPanel.Location = new System.Drawing.Point(0, 0);
            this.leftSelectionPanel.Name = "leftSelectionPanel";
            this.leftSelectionPanel.Size = new System.Drawing.Size(510, 71);
            this.leftSelectionPanel.TabIndex = 22;
            // 
            // selectedZonesLabel
            // 
            this.selectedZonesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectedZonesLabel.Location = new System.Drawing.Point(3, 3);
            this.selectedZonesLabel.Margin = new System.Windows.Forms.Padding(0, 6, 3, 0);
            this.selectedZonesLabel.Name = "selectedZonesLabel";
            this.selectedZonesLabel.Size = new System.Drawing.Size(504, 64);
            this.selectedZonesLabel.TabIndex = 22;
            this.selectedZonesLabel.Text = "To start your announcement, choose one of the buttons on the right to specify the" +
    " Zones you want to speak to.\r\nTip: Hold down the SHIFT or CTRL key while selectin" +
    "g rows to choose multiple zones.";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.callAdvancedBttn);
            this.buttonPanel.Controls.Add(this.callWithMapBttn);
            this.buttonPanel.Controls.Add(this.callSelectedBttn);
            this.buttonPanel.Controls.Add(this.callAllBttn);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPanel.Location = new System.Drawing.Point(512, 37);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Padding = new System.Windows.Forms.Padding(3, 0, 7, 0);
            this.buttonPanel.Size = new System.Drawing.Size(175, 330);
            this.buttonPanel.TabIndex = 15;
            // 
            // callAdvancedBttn
            // 
            this.callAdvancedBttn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.callAdvancedBttn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.callAdvancedBttn.Location = new System.Drawing.Point(3, 143);
            this.callAdvancedBttn.Name = "callAdvancedBttn";
            this.callAdvancedBttn.Size = new System.Drawing.Size(164, 39);
            this.callAdvancedBttn.TabIndex = 15;
            this.callAdvancedBttn.Text = "Use Advanced Selection";
            this.callAdvancedBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.callAdvancedBttn.UseVisualStyleBackColor = true;
            this.callAdvancedBttn.Click += new System.EventHandler(this.callAdvancedBttn_Click);
            // 
            // callWithMapBttn
            // 
            this.callWithMapBttn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.callWithMapBttn.Image = global::Conductor.Properties.Resources.Globe16;
            this.callWithMapBttn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.callWithMapBttn.Location = new System.Drawing.Point(3, 8);
            this.callWithMapBttn.Name = "callWithMapBttn";
            this.callWithMapBttn.Size = new System.Drawing.Size(164, 39);
            this.callWithMapBttn.TabIndex = 14;
            this.callWithMapBttn.Text = "  Call Using a Map";
            this.callWithMapBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.callWithMapBttn.UseVisualStyleBackColor = true;
            this.callWithMapBttn.Click += new System.EventHandler(this.callWithMapBttn_Click);
            // 
            // callSelectedBttn
            // 
            this.callSelectedBttn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.callSelectedBttn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.callSelectedBttn.Location = new System.Drawing.Point(3, 98);
            this.callSelectedBttn.Name = "callSelectedBttn";
            this.callSelectedBttn.Size = new System.Drawing.Size(164, 39);
            this.callSelectedBttn.TabIndex = 13;
            this.callSelectedBttn.Text = "Speak To Selected Zones";
            this.callSelectedBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.callSelectedBttn.UseVisualStyleBackColor = true;
            this.callSelectedBttn.Click += new System.EventHandler(this.callSelectedBttn_Click);
            // 
            // callAllBttn
            // 
            this.callAllBttn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.callAllBttn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.callAllBttn.Location = new System.Drawing.Point(3, 53);
            this.callAllBttn.Name = "callAllBttn";
            this.callAllBttn.Size = new System.Drawing.Size(164, 39);
            this.callAllBttn.TabIndex = 12;
            this.callAllBttn.Text = "Speak To All Zones";
            this.callAllBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.callAllBttn.UseVisualStyleBackColor = true;
            this.callAllBttn.Click += new System.EventHandler(this.callAllBttn_Click);
            // 
            // liveHeaderPanel
            // 
            this.liveHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.liveHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.liveHeaderPanel.Name = "liveHeaderPanel";
            this.liveHeaderPanel.Size = new System.Drawing.Size(687, 37);
            this.liveHeaderPanel.TabIndex = 13;
            this.liveHeaderPanel.Visible = false;
            // 
            // callDeviceMenuStrip
            // 
            this.callDeviceMenuStrip.Name = "callDeviceMenuStrip";
            this.callDeviceMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // PAView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bodyPanel);
            this.Name = "PAView";
            this.Load += new System.EventHandler(this.PAView_Load);
            this.Resize += new System.EventHandler(this.PAView_Resize);
            this.Controls.SetChildIndex(this.bodyPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            this.pages.ResumeLayout(false);
            this.topButtonPanel.ResumeLayout(false);
            this.topLeftPanel.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            this.listPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paZonesGrid)).EndInit();
            this.leftSelectionPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel bodyPanel;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.Panel topButtonPanel;
        private System.Windows.Forms.Panel liveHeaderPanel;
        private System.Windows.Forms.Panel listPanel;
        private Solmevo.Utility.CDataGridView paZonesGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Description;
        private CToolStrip toolbar;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Panel topLeftPanel;
        private System.Windows.Forms.Panel leftSelectionPanel;
        private System.Windows.Forms.Label selectedZonesLabel;
        private System.Windows.Forms.TabControl pages;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button callAllBttn;
        private System.Windows.Forms.Button callSelectedBttn;
        private System.Windows.Forms.ContextMenuStrip callDeviceMenuStrip;
        private System.Windows.Forms.Button callWithMapBttn;
        private System.Windows.Forms.Button callAdvancedBttn;

    }
}
