namespace Conductor
{
	partial class DiscoveryForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscoveryForm));
			this.closeBttn = new System.Windows.Forms.Button();
			this.scanBttn = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.devicesPanel = new System.Windows.Forms.Panel();
			this.countLabel = new System.Windows.Forms.Label();
			this.devicesGrid = new Solmevo.Utility.CDataGridView(this.components);
			this.col_Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.col_IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_port = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_MAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_CACLVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.devicesToolbar = new System.Windows.Forms.ToolStrip();
			this.deviceActionMenu = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.showDeviceWebPageItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportDevicesItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.selectAllItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectNoneItem = new System.Windows.Forms.ToolStripMenuItem();
			this.invertSelectionItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.clearDevicesBttn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.checkSelectedItem = new System.Windows.Forms.ToolStripButton();
			this.uncheckSelectedItem = new System.Windows.Forms.ToolStripButton();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.scanCountLabel = new System.Windows.Forms.Label();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.ignoreExistingDevicesItem = new System.Windows.Forms.CheckBox();
			this.progressPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.createDevicesBttn = new System.Windows.Forms.Button();
			this.scanProgressBar = new System.Windows.Forms.ProgressBar();
			this.devicesPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.devicesGrid)).BeginInit();
			this.devicesToolbar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.progressPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// closeBttn
			// 
			this.closeBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeBttn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeBttn.Location = new System.Drawing.Point(547, 483);
			this.closeBttn.Name = "closeBttn";
			this.closeBttn.Size = new System.Drawing.Size(75, 23);
			this.closeBttn.TabIndex = 4;
			this.closeBttn.Text = "Cancel";
			this.closeBttn.UseVisualStyleBackColor = true;
			// 
			// scanBttn
			// 
			this.scanBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.scanBttn.Location = new System.Drawing.Point(69, 483);
			this.scanBttn.Name = "scanBttn";
			this.scanBttn.Size = new System.Drawing.Size(75, 23);
			this.scanBttn.TabIndex = 0;
			this.scanBttn.Text = "Scan...";
			this.scanBttn.UseVisualStyleBackColor = true;
			this.scanBttn.Click += new System.EventHandler(this.scanBttn_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(66, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(103, 13);
			this.label2.TabIndex = 45;
			this.label2.Text = "Discovered Devices";
			// 
			// devicesPanel
			// 
			this.devicesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.devicesPanel.Controls.Add(this.countLabel);
			this.devicesPanel.Controls.Add(this.devicesGrid);
			this.devicesPanel.Controls.Add(this.devicesToolbar);
			this.devicesPanel.Location = new System.Drawing.Point(69, 28);
			this.devicesPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.devicesPanel.Name = "devicesPanel";
			this.devicesPanel.Size = new System.Drawing.Size(553, 410);
			this.devicesPanel.TabIndex = 2;
			// 
			// countLabel
			// 
			this.countLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.countLabel.Location = new System.Drawing.Point(413, 391);
			this.countLabel.Name = "countLabel";
			this.countLabel.Size = new System.Drawing.Size(143, 13);
			this.countLabel.TabIndex = 51;
			this.countLabel.Text = "0 devices found";
			this.countLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// devicesGrid
			// 
			this.devicesGrid.AllowUserToAddRows = false;
			this.devicesGrid.AllowUserToDeleteRows = false;
			this.devicesGrid.AllowUserToResizeRows = false;
			this.devicesGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.devicesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.devicesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Selected,
            this.col_IPAddress,
            this.col_Name,
            this.col_Type,
            this.col_port,
            this.col_MAC,
            this.col_Version,
            this.col_CACLVersion});
			this.devicesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.devicesGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.devicesGrid.Location = new System.Drawing.Point(0, 0);
			this.devicesGrid.Name = "devicesGrid";
			this.devicesGrid.ReadOnly = true;
			this.devicesGrid.RowHeadersVisible = false;
			this.devicesGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.devicesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.devicesGrid.ShowEditingIcon = false;
			this.devicesGrid.Size = new System.Drawing.Size(553, 385);
			this.devicesGrid.StoresColumnWidths = false;
			this.devicesGrid.TabIndex = 2;
			this.devicesGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.devicesGrid_CellContentClick);
			this.devicesGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.devicesGrid_CellContentDoubleClick);
			this.devicesGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.devicesGrid_CellFormatting);
			this.devicesGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.devicesGrid_DataBindingComplete);
			this.devicesGrid.SelectionChanged += new System.EventHandler(this.devicesGrid_SelectionChanged);
			// 
			// col_Selected
			// 
			this.col_Selected.DataPropertyName = "selected";
			this.col_Selected.HeaderText = "";
			this.col_Selected.Name = "col_Selected";
			this.col_Selected.ReadOnly = true;
			this.col_Selected.Width = 25;
			// 
			// col_IPAddress
			// 
			this.col_IPAddress.DataPropertyName = "ipAddress";
			this.col_IPAddress.HeaderText = "IP Address";
			this.col_IPAddress.Name = "col_IPAddress";
			this.col_IPAddress.ReadOnly = true;
			// 
			// col_Name
			// 
			this.col_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.col_Name.DataPropertyName = "name";
			this.col_Name.HeaderText = "Name";
			this.col_Name.MinimumWidth = 50;
			this.col_Name.Name = "col_Name";
			this.col_Name.ReadOnly = true;
			// 
			// col_Type
			// 
			this.col_Type.DataPropertyName = "type";
			this.col_Type.HeaderText = "Type";
			this.col_Type.Name = "col_Type";
			this.col_Type.ReadOnly = true;
			this.col_Type.Width = 65;
			// 
			// col_port
			// 
			this.col_port.DataPropertyName = "ipPort";
			this.col_port.HeaderText = "Port";
			this.col_port.Name = "col_port";
			this.col_port.ReadOnly = true;
			this.col_port.Width = 50;
			// 
			// col_MAC
			// 
			this.col_MAC.DataPropertyName = "MAC";
			this.col_MAC.HeaderText = "MAC";
			this.col_MAC.Name = "col_MAC";
			this.col_MAC.ReadOnly = true;
			this.col_MAC.Width = 110;
			// 
			// col_Version
			// 
			this.col_Version.DataPropertyName = "version";
			this.col_Version.HeaderText = "Version";
			this.col_Version.Name = "col_Version";
			this.col_Version.ReadOnly = true;
			this.col_Version.Width = 85;
			// 
			// col_CACLVersion
			// 
			this.col_CACLVersion.DataPropertyName = "caclVersion";
			this.col_CACLVersion.HeaderText = "CACL";
			this.col_CACLVersion.Name = "col_CACLVersion";
			this.col_CACLVersion.ReadOnly = true;
			this.col_CACLVersion.Width = 50;
			// 
			// devicesToolbar
			// 
			this.devicesToolbar.BackColor = System.Drawing.SystemColors.Window;
			this.devicesToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.devicesToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.devicesToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceActionMenu,
            this.toolStripSeparator3,
            this.clearDevicesBttn,
            this.toolStripSeparator4,
            this.checkSelectedItem,
            this.uncheckSelectedItem});
			this.devicesToolbar.Location = new System.Drawing.Point(0, 385);
			this.devicesToolbar.Name = "devicesToolbar";
			this.devicesToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.devicesToolbar.Size = new System.Drawing.Size(553, 25);
			this.devicesToolbar.TabIndex = 0;
			this.devicesToolbar.Text = "toolStrip2";
			// 
			// deviceActionMenu
			// 
			this.deviceActionMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deviceActionMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.showDeviceWebPageItem,
            this.exportDevicesItem,
            this.toolStripSeparator6,
            this.selectAllItem,
            this.selectNoneItem,
            this.invertSelectionItem});
			this.deviceActionMenu.Image = global::Conductor.Properties.Resources.small_black_gear16x16;
			this.deviceActionMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deviceActionMenu.Name = "deviceActionMenu";
			this.deviceActionMenu.Size = new System.Drawing.Size(29, 22);
			this.deviceActionMenu.ToolTipText = "Actions";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(245, 6);
			// 
			// showDeviceWebPageItem
			// 
			this.showDeviceWebPageItem.Name = "showDeviceWebPageItem";
			this.showDeviceWebPageItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.showDeviceWebPageItem.Size = new System.Drawing.Size(248, 22);
			this.showDeviceWebPageItem.Text = "Show Device Web Page";
			this.showDeviceWebPageItem.Click += new System.EventHandler(this.showDeviceWebPageItem_Click);
			// 
			// exportDevicesItem
			// 
			this.exportDevicesItem.Name = "exportDevicesItem";
			this.exportDevicesItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.exportDevicesItem.Size = new System.Drawing.Size(248, 22);
			this.exportDevicesItem.Text = "Export Checked Devices...";
			this.exportDevicesItem.Click += new System.EventHandler(this.exportDevicesItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(245, 6);
			// 
			// selectAllItem
			// 
			this.selectAllItem.Name = "selectAllItem";
			this.selectAllItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.selectAllItem.Size = new System.Drawing.Size(248, 22);
			this.selectAllItem.Text = "Select All";
			this.selectAllItem.Click += new System.EventHandler(this.selectAllBttn_Click);
			// 
			// selectNoneItem
			// 
			this.selectNoneItem.Name = "selectNoneItem";
			this.selectNoneItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.A)));
			this.selectNoneItem.Size = new System.Drawing.Size(248, 22);
			this.selectNoneItem.Text = "Select None";
			this.selectNoneItem.Click += new System.EventHandler(this.selectNoneBttn_Click);
			// 
			// invertSelectionItem
			// 
			this.invertSelectionItem.Name = "invertSelectionItem";
			this.invertSelectionItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.invertSelectionItem.Size = new System.Drawing.Size(248, 22);
			this.invertSelectionItem.Text = "Invert Selection";
			this.invertSelectionItem.Click += new System.EventHandler(this.invertSelectionBttn_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// clearDevicesBttn
			// 
			this.clearDevicesBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.clearDevicesBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.clearDevicesBttn.Name = "clearDevicesBttn";
			this.clearDevicesBttn.Size = new System.Drawing.Size(38, 22);
			this.clearDevicesBttn.Text = "Clear";
			this.clearDevicesBttn.Click += new System.EventHandler(this.clearDevicesBttn_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// checkSelectedItem
			// 
			this.checkSelectedItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.checkSelectedItem.Name = "checkSelectedItem";
			this.checkSelectedItem.Size = new System.Drawing.Size(91, 22);
			this.checkSelectedItem.Text = "Check Selected";
			this.checkSelectedItem.ToolTipText = "Check selected items";
			this.checkSelectedItem.Click += new System.EventHandler(this.checkSelectedItem_Click);
			// 
			// uncheckSelectedItem
			// 
			this.uncheckSelectedItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uncheckSelectedItem.Name = "uncheckSelectedItem";
			this.uncheckSelectedItem.Size = new System.Drawing.Size(104, 22);
			this.uncheckSelectedItem.Text = "Uncheck Selected";
			this.uncheckSelectedItem.ToolTipText = "Uncheck selected items";
			this.uncheckSelectedItem.Click += new System.EventHandler(this.uncheckSelectedItem_Click);
			// 
			// pictureBox
			// 
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(12, 12);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(48, 48);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox.TabIndex = 24;
			this.pictureBox.TabStop = false;
			// 
			// scanCountLabel
			// 
			this.scanCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.scanCountLabel.Location = new System.Drawing.Point(16, 16);
			this.scanCountLabel.Margin = new System.Windows.Forms.Padding(16, 16, 3, 0);
			this.scanCountLabel.Name = "scanCountLabel";
			this.scanCountLabel.Size = new System.Drawing.Size(260, 13);
			this.scanCountLabel.TabIndex = 49;
			this.scanCountLabel.Text = "Discovering Devices...";
			this.scanCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "csv";
			this.saveFileDialog.Filter = "CSV Files|*.csv|All Files|*.*";
			this.saveFileDialog.Title = "Select Export File";
			// 
			// ignoreExistingDevicesItem
			// 
			this.ignoreExistingDevicesItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ignoreExistingDevicesItem.Location = new System.Drawing.Point(150, 487);
			this.ignoreExistingDevicesItem.Name = "ignoreExistingDevicesItem";
			this.ignoreExistingDevicesItem.Size = new System.Drawing.Size(160, 17);
			this.ignoreExistingDevicesItem.TabIndex = 50;
			this.ignoreExistingDevicesItem.Text = "Ignore Existing Devices";
			this.ignoreExistingDevicesItem.UseVisualStyleBackColor = true;
			// 
			// progressPanel
			// 
			this.progressPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.progressPanel.BackColor = System.Drawing.Color.White;
			this.progressPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.progressPanel.Controls.Add(this.scanCountLabel);
			this.progressPanel.Controls.Add(this.scanProgressBar);
			this.progressPanel.Location = new System.Drawing.Point(169, 219);
			this.progressPanel.Name = "progressPanel";
			this.progressPanel.Size = new System.Drawing.Size(296, 81);
			this.progressPanel.TabIndex = 52;
			this.progressPanel.Visible = false;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(66, 444);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(559, 36);
			this.label1.TabIndex = 53;
			this.label1.Text = "Check the devices you want to add then click Create Devices. (Use Shift or Ctrl when clicking to select multiple rows.)";
			// 
			// createDevicesBttn
			// 
			this.createDevicesBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.createDevicesBttn.Location = new System.Drawing.Point(413, 483);
			this.createDevicesBttn.Name = "createDevicesBttn";
			this.createDevicesBttn.Size = new System.Drawing.Size(128, 23);
			this.createDevicesBttn.TabIndex = 54;
			this.createDevicesBttn.Text = "Create Devices...";
			this.createDevicesBttn.UseVisualStyleBackColor = true;
			this.createDevicesBttn.Click += new System.EventHandler(this.createDevicesBttn_Click);
			// 
			// scanProgressBar
			// 
			this.scanProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.scanProgressBar.Location = new System.Drawing.Point(19, 44);
			this.scanProgressBar.Name = "scanProgressBar";
			this.scanProgressBar.Size = new System.Drawing.Size(257, 16);
			this.scanProgressBar.Step = 1;
			this.scanProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.scanProgressBar.TabIndex = 48;
			// 
			// DiscoveryForm
			// 
			this.AcceptButton = this.scanBttn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.closeBttn;
			this.ClientSize = new System.Drawing.Size(634, 518);
			this.Controls.Add(this.createDevicesBttn);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.progressPanel);
			this.Controls.Add(this.ignoreExistingDevicesItem);
			this.Controls.Add(this.devicesPanel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.scanBttn);
			this.Controls.Add(this.closeBttn);
			this.Controls.Add(this.pictureBox);
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(650, 320);
			this.Name = "DiscoveryForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Device Discovery";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiscoveryForm_FormClosing);
			this.Load += new System.EventHandler(this.DiscoveryForm_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DiscoveryForm_KeyUp);
			this.devicesPanel.ResumeLayout(false);
			this.devicesPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.devicesGrid)).EndInit();
			this.devicesToolbar.ResumeLayout(false);
			this.devicesToolbar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.progressPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Button closeBttn;
		private System.Windows.Forms.Button scanBttn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel devicesPanel;
		private Solmevo.Utility.CDataGridView devicesGrid;
		private System.Windows.Forms.ToolStrip devicesToolbar;
		private System.Windows.Forms.ToolStripDropDownButton deviceActionMenu;
		private System.Windows.Forms.ToolStripMenuItem exportDevicesItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton clearDevicesBttn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.Label scanCountLabel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem showDeviceWebPageItem;
		private System.Windows.Forms.ToolStripButton checkSelectedItem;
		private System.Windows.Forms.ToolStripButton uncheckSelectedItem;
		private System.Windows.Forms.ToolStripMenuItem invertSelectionItem;
		private System.Windows.Forms.ToolStripMenuItem selectNoneItem;
		private System.Windows.Forms.ToolStripMenuItem selectAllItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.CheckBox ignoreExistingDevicesItem;
		private System.Windows.Forms.DataGridViewCheckBoxColumn col_Selected;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_IPAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Type;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_port;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_MAC;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Version;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_CACLVersion;
		private System.Windows.Forms.Label countLabel;
		private System.Windows.Forms.Panel progressPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button createDevicesBttn;
		private System.Windows.Forms.ProgressBar scanProgressBar;
	}
}
