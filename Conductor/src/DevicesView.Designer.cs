namespace Conductor
{
    partial class DevicesView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.deviceGrid = new Solmevo.Utility.CDataGridView(this.components);
            this.deviceMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openDeviceWebPageContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devicesToolbar = new CToolStrip(this.components);
            this.addBttn = new System.Windows.Forms.ToolStripButton();
            this.duplicateBttn = new System.Windows.Forms.ToolStripButton();
            this.editBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.setCentralOfficeDeviceItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openControlPageItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.importItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ourDeviceBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshBttn = new System.Windows.Forms.ToolStripButton();
            this.discoverDevicesBttn = new System.Windows.Forms.ToolStripButton();
            this.attrsBttn = new System.Windows.Forms.ToolStripButton();
            this.attrSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.col_Status = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Intercom = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_Master = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_Kind = new System.Windows.Forms.DataGridViewImageColumn();
            this.col_Attributes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Zones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.bodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceGrid)).BeginInit();
            this.deviceMenuStrip.SuspendLayout();
            this.devicesToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new System.Drawing.Point(51, 15);
            // 
            // iconBox
            // 
            this.iconBox.Image = Conductor.Properties.Resources.devices_icon;
            // 
            // bodyPanel
            // 
            this.bodyPanel.Controls.Add(this.deviceGrid);
            this.bodyPanel.Controls.Add(this.devicesToolbar);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(0, 53);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(687, 480);
            this.bodyPanel.TabIndex = 6;
            // 
            // deviceGrid
            // 
            this.deviceGrid.AllowUserToAddRows = false;
            this.deviceGrid.AllowUserToDeleteRows = false;
            this.deviceGrid.AllowUserToResizeRows = false;
            this.deviceGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.deviceGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.deviceGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.deviceGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Status,
            this.col_Name,
            this.col_Location,
            this.col_IPAddress,
            this.col_Intercom,
            this.col_Master,
            this.col_Kind,
            this.col_Attributes,
            this.col_Zones});
            this.deviceGrid.ContextMenuStrip = this.deviceMenuStrip;
            this.deviceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.deviceGrid.Location = new System.Drawing.Point(0, 0);
            this.deviceGrid.Name = "deviceGrid";
            this.deviceGrid.ReadOnly = true;
            this.deviceGrid.RowHeadersVisible = false;
            this.deviceGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.deviceGrid.ShowEditingIcon = false;
            this.deviceGrid.Size = new System.Drawing.Size(687, 451);
            this.deviceGrid.StoresColumnWidths = true;
            this.deviceGrid.TabIndex = 8;
            this.deviceGrid.EditKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.editBttn_Click);
            this.deviceGrid.DeleteKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.deleteBttn_Click);
            this.deviceGrid.InsertKeyDown += new Solmevo.Utility.CDataGridView.SpecialKeyHandler(this.addBttn_Click);
            this.deviceGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.deviceGrid_CellDoubleClick);
            this.deviceGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.deviceGrid_CellFormatting);
            this.deviceGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.deviceGrid_CellPainting);
            this.deviceGrid.SelectionChanged += new System.EventHandler(this.deviceGrid_SelectedIndexChanged);
            this.deviceGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.deviceGrid_KeyDown);
            this.deviceGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deviceGrid_MouseDown);
            // 
            // deviceMenuStrip
            // 
            this.deviceMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openDeviceWebPageContextItem});
            this.deviceMenuStrip.Name = "deviceMenuStrip";
            this.deviceMenuStrip.Size = new System.Drawing.Size(198, 26);
            // 
            // openDeviceWebPageContextItem
            // 
            this.openDeviceWebPageContextItem.Name = "openDeviceWebPageContextItem";
            this.openDeviceWebPageContextItem.Size = new System.Drawing.Size(197, 22);
            this.openDeviceWebPageContextItem.Text = "Open Device Web Page";
            this.openDeviceWebPageContextItem.Click += new System.EventHandler(this.openControlPageItem_Click);
            // 
            // devicesToolbar
            // 
            this.devicesToolbar.AutoSize = false;
            this.devicesToolbar.BackColor = System.Drawing.SystemColors.Window;
            this.devicesToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.devicesToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.devicesToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBttn,
            this.duplicateBttn,
            this.editBttn,
            this.toolStripSeparator2,
            this.deleteBttn,
            this.toolStripSeparator1,
            this.toolStripDropDownButton1,
            this.ourDeviceBttn,
            this.toolStripSeparator4,
            this.toolStripSeparator6,
            this.refreshBttn,
            this.discoverDevicesBttn,
            this.attrsBttn,
            this.attrSeparator});
            this.devicesToolbar.Location = new System.Drawing.Point(0, 451);
            this.devicesToolbar.Name = "devicesToolbar";
            this.devicesToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.devicesToolbar.Size = new System.Drawing.Size(687, 29);
            this.devicesToolbar.TabIndex = 7;
            this.devicesToolbar.Text = "toolStrip1";
            // 
            // addBttn
            // 
            this.addBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addBttn.Image = Conductor.Properties.Resources.small_black_plus;
            this.addBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addBttn.Name = "addBttn";
            this.addBttn.Size = new System.Drawing.Size(23, 26);
            this.addBttn.Text = "Add device";
            this.addBttn.ToolTipText = "Add new device";
            this.addBttn.Click += new System.EventHandler(this.addBttn_Click);
            // 
            // duplicateBttn
            // 
            this.duplicateBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.duplicateBttn.Image = Conductor.Properties.Resources.small_black_copy;
            this.duplicateBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.duplicateBttn.Name = "duplicateBttn";
            this.duplicateBttn.Size = new System.Drawing.Size(23, 26);
            this.duplicateBttn.Text = "Duplicate device";
            this.duplicateBttn.Click += new System.EventHandler(this.duplicateBttn_Click);
            // 
            // editBttn
            // 
            this.editBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editBttn.Image = Conductor.Properties.Resources.small_black_pencil;
            this.editBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editBttn.Name = "editBttn";
            this.editBttn.Size = new System.Drawing.Size(23, 26);
            this.editBttn.Text = "Edit device";
            this.editBttn.ToolTipText = "Edit the selected device";
            this.editBttn.Click += new System.EventHandler(this.editBttn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // deleteBttn
            // 
            this.deleteBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteBttn.Image = Conductor.Properties.Resources.small_black_minus;
            this.deleteBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteBttn.Name = "deleteBttn";
            this.deleteBttn.Size = new System.Drawing.Size(23, 26);
            this.deleteBttn.Text = "Delete device";
            this.deleteBttn.ToolTipText = "Delete the selected device";
            this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setCentralOfficeDeviceItem,
            this.openControlPageItem,
            this.toolStripSeparator5,
            this.importItem,
            this.exportItem,
            this.toolStripSeparator3,
            this.refreshItem});
            this.toolStripDropDownButton1.Image = Conductor.Properties.Resources.small_black_gear16x16;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 26);
            this.toolStripDropDownButton1.Text = "Additional tools";
            // 
            // setCentralOfficeDeviceItem
            // 
            this.setCentralOfficeDeviceItem.Image = Conductor.Properties.Resources.centraLdevice16;
            this.setCentralOfficeDeviceItem.Name = "setCentralOfficeDeviceItem";
            this.setCentralOfficeDeviceItem.Size = new System.Drawing.Size(242, 22);
            this.setCentralOfficeDeviceItem.Text = "Set Central Office Device";
            this.setCentralOfficeDeviceItem.ToolTipText = "Set Central Device";
            this.setCentralOfficeDeviceItem.Visible = false;
            // 
            // openControlPageItem
            // 
            this.openControlPageItem.Name = "openControlPageItem";
            this.openControlPageItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.openControlPageItem.Size = new System.Drawing.Size(242, 22);
            this.openControlPageItem.Text = "Open Device &Web Page";
            this.openControlPageItem.Click += new System.EventHandler(this.openControlPageItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(239, 6);
            // 
            // importItem
            // 
            this.importItem.Image = Conductor.Properties.Resources.device_import16;
            this.importItem.Name = "importItem";
            this.importItem.Size = new System.Drawing.Size(242, 22);
            this.importItem.Text = "&Import...";
            this.importItem.Click += new System.EventHandler(this.importItem_Click);
            // 
            // exportItem
            // 
            this.exportItem.Image = Conductor.Properties.Resources.device_export16;
            this.exportItem.Name = "exportItem";
            this.exportItem.Size = new System.Drawing.Size(242, 22);
            this.exportItem.Text = "&Export...";
            this.exportItem.Click += new System.EventHandler(this.exportItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(239, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // refreshItem
            // 
            this.refreshItem.Name = "refreshItem";
            this.refreshItem.Size = new System.Drawing.Size(242, 22);
            this.refreshItem.Text = "Refresh";
            this.refreshItem.Visible = false;
            this.refreshItem.Click += new System.EventHandler(this.refreshItem_Click);
            // 
            // ourDeviceBttn
            // 
            this.ourDeviceBttn.Image = Conductor.Properties.Resources.our_intercomm;
            this.ourDeviceBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ourDeviceBttn.Name = "ourDeviceBttn";
            this.ourDeviceBttn.Size = new System.Drawing.Size(132, 26);
            this.ourDeviceBttn.Text = "Set Intercom Device";
            this.ourDeviceBttn.ToolTipText = "Sets the selected device as the device that \r\ncan be used for the Intercom and P.A. functions\r\nfrom this computer";
            this.ourDeviceBttn.Visible = false;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 29);
            this.toolStripSeparator4.Visible = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 29);
            // 
            // refreshBttn
            // 
            this.refreshBttn.Image = Conductor.Properties.Resources.Refresh16;
            this.refreshBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshBttn.Name = "refreshBttn";
            this.refreshBttn.Size = new System.Drawing.Size(66, 26);
            this.refreshBttn.Text = "Refresh";
            this.refreshBttn.Click += new System.EventHandler(this.refreshItem_Click);
            // 
            // discoverDevicesBttn
            // 
            this.discoverDevicesBttn.Image = Conductor.Properties.Resources.add_device;
            this.discoverDevicesBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.discoverDevicesBttn.Name = "discoverDevicesBttn";
            this.discoverDevicesBttn.Size = new System.Drawing.Size(124, 26);
            this.discoverDevicesBttn.Text = "Discover Devices...";
            this.discoverDevicesBttn.Click += new System.EventHandler(this.discoverDevicesBttn_Click);
            // 
            // attrsBttn
            // 
            this.attrsBttn.Image = Conductor.Properties.Resources.edit_attr;
            this.attrsBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attrsBttn.Name = "attrsBttn";
            this.attrsBttn.Size = new System.Drawing.Size(134, 26);
            this.attrsBttn.Text = "Manage Attributes...";
            this.attrsBttn.Click += new System.EventHandler(this.attrsBttn_Click);
            // 
            // attrSeparator
            // 
            this.attrSeparator.Name = "attrSeparator";
            this.attrSeparator.Size = new System.Drawing.Size(6, 29);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "csv";
            this.saveFileDialog.Filter = "CSV files|*.csv";
            this.saveFileDialog.Title = "Export Device List";
            // 
            // col_Status
            // 
            this.col_Status.DataPropertyName = "col_Status";
            this.col_Status.HeaderText = "";
            this.col_Status.MinimumWidth = 15;
            this.col_Status.Name = "col_Status";
            this.col_Status.ReadOnly = true;
            this.col_Status.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_Status.ToolTipText = "Status. Green = Online, Red = Offline";
            this.col_Status.Width = 15;
            // 
            // col_Name
            // 
            this.col_Name.DataPropertyName = "col_Name";
            this.col_Name.HeaderText = "Name";
            this.col_Name.Name = "col_Name";
            this.col_Name.ReadOnly = true;
            this.col_Name.ToolTipText = "Device Name";
            // 
            // col_Location
            // 
            this.col_Location.DataPropertyName = "col_Location";
            this.col_Location.HeaderText = "Location";
            this.col_Location.Name = "col_Location";
            this.col_Location.ReadOnly = true;
            this.col_Location.ToolTipText = "Location";
            this.col_Location.Width = 150;
            // 
            // col_IPAddress
            // 
            this.col_IPAddress.DataPropertyName = "col_IPAddress";
            this.col_IPAddress.HeaderText = "IP Address";
            this.col_IPAddress.Name = "col_IPAddress";
            this.col_IPAddress.ReadOnly = true;
            this.col_IPAddress.ToolTipText = "IP Address";
            // 
            // col_Intercom
            // 
            this.col_Intercom.DataPropertyName = "col_Intercom";
            this.col_Intercom.HeaderText = "Intercom";
            this.col_Intercom.Name = "col_Intercom";
            this.col_Intercom.ReadOnly = true;
            this.col_Intercom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_Intercom.ToolTipText = "Ticked = Device can be used for intercom calls";
            // 
            // col_Master
            // 
            this.col_Master.DataPropertyName = "col_Master";
            this.col_Master.HeaderText = "Master";
            this.col_Master.Name = "col_Master";
            this.col_Master.ReadOnly = true;
            this.col_Master.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_Master.ToolTipText = "Ticked = Device can be used for initiating intercom calls";
            // 
            // col_Kind
            // 
            this.col_Kind.DataPropertyName = "col_Kind";
            this.col_Kind.HeaderText = "Kind";
            this.col_Kind.MinimumWidth = 40;
            this.col_Kind.Name = "col_Kind";
            this.col_Kind.ReadOnly = true;
            this.col_Kind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_Kind.ToolTipText = "Microphone = This PC\'s intercom device. Circle = Central office device";
            this.col_Kind.Width = 40;
            // 
            // col_Attributes
            // 
            this.col_Attributes.DataPropertyName = "col_Attributes";
            this.col_Attributes.HeaderText = "Attributes";
            this.col_Attributes.Name = "col_Attributes";
            this.col_Attributes.ReadOnly = true;
            this.col_Attributes.ToolTipText = "The attributes assigned to this device";
            this.col_Attributes.Width = 88;
            // 
            // col_Zones
            // 
            this.col_Zones.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Zones.DataPropertyName = "col_Zones";
            this.col_Zones.FillWeight = 50F;
            this.col_Zones.HeaderText = "Zones";
            this.col_Zones.Name = "col_Zones";
            this.col_Zones.ReadOnly = true;
            this.col_Zones.ToolTipText = "The zones the device is a member of";
            // 
            // DevicesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bodyPanel);
            this.Name = "DevicesView";
            this.Load += new System.EventHandler(this.DevicesView_Load);
            this.Controls.SetChildIndex(this.bodyPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deviceGrid)).EndInit();
            this.deviceMenuStrip.ResumeLayout(false);
            this.devicesToolbar.ResumeLayout(false);
            this.devicesToolbar.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel bodyPanel;
        private CToolStrip devicesToolbar;
        private System.Windows.Forms.ToolStripButton addBttn;
        private System.Windows.Forms.ToolStripButton editBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton deleteBttn;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ourDeviceBttn;
        private Solmevo.Utility.CDataGridView deviceGrid;
        private System.Windows.Forms.ToolStripButton duplicateBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem setCentralOfficeDeviceItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem importItem;
        private System.Windows.Forms.ToolStripMenuItem exportItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem refreshItem;
        private System.Windows.Forms.ToolStripButton attrsBttn;
        private System.Windows.Forms.ToolStripSeparator attrSeparator;
        private System.Windows.Forms.ToolStripButton discoverDevicesBttn;
        private System.Windows.Forms.ToolStripMenuItem openControlPageItem;
        private System.Windows.Forms.ContextMenuStrip deviceMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem openDeviceWebPageContextItem;
        private System.Windows.Forms.ToolStripButton refreshBttn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Location;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_IPAddress;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Intercom;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Master;
        private System.Windows.Forms.DataGridViewImageColumn col_Kind;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Attributes;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Zones;
    }
}
