/*
 * Lists the database's intercom devices, leaving out those configured as local speaking (source)
 * devices in AppOptions.intercomDevices, and starts an intercom call from a chosen source to the
 * selected row. The context menu holds one item per source device, tagged with its id. The Call
 * Selected button, a row double-click and a map pick all end by clicking one of these items, which
 * runs callMenuItem_Click and then call(). Rows live in the data binding list, and the code reads
 * data[index] for a grid row index, so it relies on row order matching list order. Load subscribes
 * to database and option changes; a Devices change clears the filter and rebuilds both the list
 * and the menu.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using ServerInterface;

namespace Conductor
{
	/// <summary>
	/// Implements HotspotNotificationListener so the map form can report hotspot picks back through
	/// hotspotSelected.
	/// </summary>
	public class IntercomView : BaseView, HotspotNotificationListener
	{
		/// <summary>
		/// Each name serves as a column Name, as its DataPropertyName and as a key in columnWidths,
		/// so it must match a GridData property name exactly.
		/// </summary>
		private const string colName = "col_Name";
		private const string colLocation = "col_Location";
		private const string colDescription = "col_Description";
		
		/// <summary>
		/// One grid row; id is a plain field, so no column binds to it, and it is kept only to find
		/// the device again.
		/// </summary>
		internal class GridData
		{
			public long id;
			public string col_Name { get; set; }
			public string col_Location { get; set; }
			public string col_Description { get; set; }
			public GridData() { }
		}

        /// <summary>
        /// Default widths: only Description has fill set, so it takes the width left over after
        /// Name and Location.
        /// </summary>
        private CDataGridView.DataGridColumnWidths columnWidths = new CDataGridView.DataGridColumnWidths()
        {
            {colName, new CDataGridView.DataGridColumnSizeInfo { width = 100, fill = false, fillProportion = 100 } } ,
            {colLocation, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = false, fillProportion = 100 } } ,
            {colDescription, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = true, fillProportion = 100 } } 
        };

		private FilterView filterView;
		/// <summary>
		/// Bound once as the grid's DataSource; setGridData clears and refills it in place rather
		/// than replacing it, so the binding stays intact.
		/// </summary>
		private SortableBindingList<GridData> data = new SortableBindingList<GridData>();

        #region windows form designer initialized components

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel leftPanel;
		private Solmevo.Utility.CDataGridView intercomGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Location;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Description;
		private System.Windows.Forms.Panel toolPanel;
		private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.ToolTip toolTips;
		private CToolStrip toolBar;
		private System.Windows.Forms.Panel instructionsPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button callWithMapBttn;
		private System.Windows.Forms.Button callSelectedBttn;
		private System.Windows.Forms.ContextMenuStrip callContextMenuStrip;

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
			this.leftPanel = new System.Windows.Forms.Panel();
			this.intercomGrid = new Solmevo.Utility.CDataGridView(this.components);
			this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.instructionsPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.toolPanel = new System.Windows.Forms.Panel();
			this.toolBar = new CToolStrip(this.components);
			this.callWithMapBttn = new System.Windows.Forms.Button();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.callSelectedBttn = new System.Windows.Forms.Button();
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.callContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
			this.leftPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intercomGrid)).BeginInit();
			this.instructionsPanel.SuspendLayout();
			this.toolPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// headingLabel
			// 
			this.headingLabel.Location = new System.Drawing.Point(51, 15);
			// 
			// iconBox
			// 
			this.iconBox.Image = global::Conductor.Properties.Resources.intercom_icon;
			// 
			// leftPanel
			// 
			this.leftPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.leftPanel.Controls.Add(this.intercomGrid);
			this.leftPanel.Controls.Add(this.instructionsPanel);
			this.leftPanel.Controls.Add(this.toolPanel);
			this.leftPanel.Location = new System.Drawing.Point(0, 53);
			this.leftPanel.MinimumSize = new System.Drawing.Size(190, 200);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(510, 480);
			this.leftPanel.TabIndex = 7;
			// 
			// intercomGrid
			// 
			this.intercomGrid.AllowUserToAddRows = false;
			this.intercomGrid.AllowUserToDeleteRows = false;
			this.intercomGrid.AllowUserToResizeRows = false;
			this.intercomGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.intercomGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.intercomGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.intercomGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Name,
            this.col_Location,
            this.col_Description});
			this.intercomGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.intercomGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.intercomGrid.Location = new System.Drawing.Point(0, 56);
			this.intercomGrid.MultiSelect = false;
			this.intercomGrid.Name = "intercomGrid";
			this.intercomGrid.ReadOnly = true;
			this.intercomGrid.RowHeadersVisible = false;
			this.intercomGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.intercomGrid.Size = new System.Drawing.Size(510, 399);
			this.intercomGrid.StoresColumnWidths = true;
			this.intercomGrid.TabIndex = 1;
			this.intercomGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.devicesGrid_CellDoubleClick);
			this.intercomGrid.SelectionChanged += new System.EventHandler(this.devicesGrid_SelectionChanged);
			this.intercomGrid.Enter += new System.EventHandler(this.devicesGrid_Enter);
			this.intercomGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.devicesGrid_KeyDown);
			// 
			// col_Name
			// 
			this.col_Name.DataPropertyName = IntercomView.colName;
			this.col_Name.HeaderText = "Name";
			this.col_Name.Name = IntercomView.colName;
			this.col_Name.ReadOnly = true;
			// 
			// col_Location
			// 
			this.col_Location.DataPropertyName = IntercomView.colLocation;
			this.col_Location.HeaderText = "Location";
			this.col_Location.Name = IntercomView.colLocation;
			this.col_Location.ReadOnly = true;
			// 
			// col_Description
			// 
			this.col_Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.col_Description.DataPropertyName = IntercomView.colDescription;
			this.col_Description.HeaderText = "Description";
			this.col_Description.Name = IntercomView.colDescription;
			this.col_Description.ReadOnly = true;
			// 
			// instructionsPanel
			// 
			this.instructionsPanel.Controls.Add(this.label1);
			this.instructionsPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.instructionsPanel.Location = new System.Drawing.Point(0, 0);
			this.instructionsPanel.Name = "instructionsPanel";
			this.instructionsPanel.Size = new System.Drawing.Size(510, 56);
			this.instructionsPanel.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(4, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(503, 45);
			this.label1.TabIndex = 0;
			this.label1.Text = "Choose the location you want to call from the list below then click the \'Call\' but" +
                "ton that corresponds to the microphone you will use, or you can call by selecting" +
                " from a map.";
			// 
			// toolPanel
			// 
			this.toolPanel.AutoSize = true;
			this.toolPanel.Controls.Add(this.toolBar);
			this.toolPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolPanel.Location = new System.Drawing.Point(0, 455);
			this.toolPanel.Name = "toolPanel";
			this.toolPanel.Size = new System.Drawing.Size(510, 25);
			this.toolPanel.TabIndex = 2;
			// 
			// toolBar
			// 
			this.toolBar.BackColor = System.Drawing.SystemColors.Window;
			this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolBar.Size = new System.Drawing.Size(510, 25);
			this.toolBar.TabIndex = 0;
			this.toolBar.Text = "toolStrip1";
			// 
			// callWithMapBttn
			// 
			this.callWithMapBttn.Image = global::Conductor.Properties.Resources.Globe16;
			this.callWithMapBttn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.callWithMapBttn.Location = new System.Drawing.Point(0, 8);
			this.callWithMapBttn.Name = "callWithMapBttn";
			this.callWithMapBttn.Size = new System.Drawing.Size(164, 39);
			this.callWithMapBttn.TabIndex = 10;
			this.callWithMapBttn.Text = "  Call Using a Map";
			this.callWithMapBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.callWithMapBttn.UseVisualStyleBackColor = true;
			this.callWithMapBttn.Click += new System.EventHandler(this.showMapsBttn_Click);
			// 
			// buttonPanel
			// 
			this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPanel.Controls.Add(this.callWithMapBttn);
			this.buttonPanel.Controls.Add(this.callSelectedBttn);
			this.buttonPanel.Location = new System.Drawing.Point(516, 53);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(164, 474);
			this.buttonPanel.TabIndex = 8;
			// 
			// callSelectedBttn
			// 
			this.callSelectedBttn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.callSelectedBttn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.callSelectedBttn.Location = new System.Drawing.Point(0, 53);
			this.callSelectedBttn.Name = "callSelectedBttn";
			this.callSelectedBttn.Size = new System.Drawing.Size(164, 39);
			this.callSelectedBttn.TabIndex = 11;
			this.callSelectedBttn.Text = "  Call Selected";
			this.callSelectedBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.callSelectedBttn.UseVisualStyleBackColor = true;
			this.callSelectedBttn.Click += new System.EventHandler(this.callSelectedBttn_Click);
			// 
			// callContextMenuStrip
			// 
			this.callContextMenuStrip.Name = "callContextMenuStrip";
			this.callContextMenuStrip.Size = new System.Drawing.Size(61, 4);
			// 
			// IntercomView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.leftPanel);
			this.Name = "IntercomView";
			this.Load += new System.EventHandler(this.IntercomView_Load);
			this.Controls.SetChildIndex(this.leftPanel, 0);
			this.Controls.SetChildIndex(this.buttonPanel, 0);
			((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
			this.leftPanel.ResumeLayout(false);
			this.leftPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.intercomGrid)).EndInit();
			this.instructionsPanel.ResumeLayout(false);
			this.toolPanel.ResumeLayout(false);
			this.toolPanel.PerformLayout();
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

        #region contructor
        /// <summary>
        /// AutoGenerateColumns is turned off so only the three designer columns appear, and the
        /// zoom level is applied to both the grid and the toolbar.
        /// </summary>
        public IntercomView()
		{
			InitializeComponent();
			AppTheme.SetThemeFont(this);
			headingLabel.Text = Conductor.Properties.Resources.cap_Intercom;
			intercomGrid.AutoGenerateColumns = false;
            intercomGrid.setDefaultColumnWidths(columnWidths);
			intercomGrid.DataSource = data;
			intercomGrid.Zoom(AppOptions.zoomLevel);

			filterView = FilterView.addToToolbar(toolBar);
			toolBar.Zoom(AppOptions.zoomLevel);
			// don't use map zones anymore
			showMapsBttn.Visible = false;
		}
        #endregion

        #region  delegate methods

        public void updateDeviceStatus(GetDeviceListCommand.DeviceInfoList devices)
        {
        }
		
		/// <summary>
		/// Reloads through setGridData, which keeps the current sort and reselects the same device
		/// where it still exists.
		/// </summary>
		public void refreshDeviceList()
		{
			loadData();
		}
		
		/// <summary>
		/// Only Device hotspots are handled, and true tells the caller the pick was used; if the
		/// device has no row, the selection ends up cleared.
		/// </summary>
		public bool hotspotSelected(object sender, Hotspot selectedHotspot, bool modifierPressed)
		{
			if (selectedHotspot.linkKind == Hotspot.LinkKind.Device)
			{
				long id = selectedHotspot.recordId;
			    selectGridItem(id);
				updateControlStates();
			    return true;
			}
            return false;
		}		
		#endregion

        #region control events
        /// <summary>
        /// setupFilters must run before any filter event can arrive, and createConnectMenuItems
        /// must run before updateControlStates, because button states depend on the menu item
        /// count.
        /// </summary>
        private void IntercomView_Load(object sender, EventArgs e)
		{
			NotificationCentre.global.OnDatabaseChange += global_OnDatabaseChange;
			NotificationCentre.global.OnLocalOptionsChange += global_OnLocalOptionsChange;
			
			setupFilters();
			loadData();
			createConnectMenuItems();
			updateControlStates();
			this.intercomGrid.Focus();
		}
		
		private void global_OnLocalOptionsChange(object sender, EventArgs args)
		{
			createConnectMenuItems();
			updateControlStates();
		}

		/// <summary>
		/// tablesChanged is a flag set, so the mask test reacts only when Devices is among the
		/// changed tables; the filter is reset because loadData shows the unfiltered list.
		/// </summary>
		void global_OnDatabaseChange(object sender, NotificationCentre.DatabaseChangedEventArgs args)
		{
			if ((args.tablesChanged & NotificationCentre.DBTable.Devices) == NotificationCentre.DBTable.Devices)
			{
				filterView.resetFilter();
				loadData();
				createConnectMenuItems();
				updateControlStates();
			}
		}
		
		/// <summary>
		/// Map flow: the picked device must have a row in this grid. If the map gives no call
		/// device (-1) and there is exactly one source, that source is used. Otherwise
		/// callWithDeviceId looks up the menu item for the chosen source, and if no item matches,
		/// no call is made.
		/// </summary>
		void showMapsBttn_Click(object sender, EventArgs e)
		{
			using (var viewMaps = new ViewMapForm(ViewMapForm.HotspotTypes.Devices))
			{
				if (this != null) viewMaps.hotspotSelectionListener = this;
				if (viewMaps.ShowMapsForIntercom(this) == DialogResult.OK)
				{
					// Counted before any grid change, since the single-source shortcut below
					// depends on it.
					int intercomSources = callContextMenuStrip.Items.Count;
					SelectionList list = new SelectionList();
					viewMaps.getSelectedIds(list);
					if (list == null || list.Count < 1) 
					{
						Solmevo.Utility.Dialogs.error(Conductor.Properties.Resources.dlg_ZoneDoesNotReferenceAValidDevice);
						return;
					}
                    // Only the first selected id is used.
                    long device = list[0].id;
					// Fails when the device is not listed, for example because it is a source
					// device or is hidden by the active filter.
					if (selectGridItem(device) == false) 
					{
						Solmevo.Utility.Dialogs.error(Conductor.Properties.Resources.dlg_HotspotDeviceNotAvailableForIntercom);
						return;
					}
                    
                    if (viewMaps.selectedCallDeviceId == -1 && intercomSources == 1 && callContextMenuStrip.Items[0] != null)
                    {
                        callContextMenuStrip.Items[0].PerformClick();
                        return;
                    }
                    //else using the viewMaps selectedCallDeviceId below
                    callWithDeviceId(viewMaps.selectedCallDeviceId);

                }
			}
		}
		
		private void devicesGrid_Enter(object sender, EventArgs e)
		{
            updateControlStates();
		}

		private void devicesGrid_SelectionChanged(object sender, EventArgs e)
		{
			updateControlStates();
		}
		
		/// <summary>
		/// One source calls at once; several show the menu just below the button. With zero sources
		/// nothing happens, and updateControlStates keeps the button disabled in that case anyway.
		/// </summary>
		private void callSelectedBttn_Click(object sender, EventArgs e)
		{
			int intercomSources = callContextMenuStrip.Items.Count;
			if (intercomSources == 1 && callContextMenuStrip.Items[0] != null)
			{
				callContextMenuStrip.Items[0].PerformClick();
				return;
			}
			else if (intercomSources > 1)
			{
				// The button's Location is relative to buttonPanel, so its bottom-left corner is
				// converted through that panel: Location (0,53) plus height 39 gives (0,92) in
				// panel coordinates.
				Point ptLowerLeft = new Point(callSelectedBttn.Location.X, callSelectedBttn.Location.Y + callSelectedBttn.Size.Height);
				Point ptLowerLeftScreeen = buttonPanel.PointToScreen(ptLowerLeft);
				callContextMenuStrip.Show(ptLowerLeftScreeen);
				return;
			}
			
		}
        
		/// <summary>
		/// Runs for a menu item click; the item's Tag is the boxed long source id set in
		/// createConnectMenuItems, and the destination comes from the single selected row.
		/// </summary>
		private void callMenuItem_Click(object sender, EventArgs e)
		{
			if (intercomGrid.SelectedRows.Count != 1) return;
			// get the selected Incoming Call device
			ToolStripItem menuItem = sender as ToolStripItem;
			long sourceId = (long) menuItem.Tag;
			// get the selected Call destination device
			int index = intercomGrid.SelectedRows[0].Index;
			long deviceID = data[index].id;
			
			//  get source and destination device info
			AppOptions.SpeakingDevice sd = AppOptions.intercomDevices.deviceWithId(sourceId);
			device intercomDestinationDevice = DB.deviceWithId(deviceID);
			
			if ( sd == null || sd.isValid == false)
			{
				Dialogs.error(Conductor.Properties.Resources.err_IntercomDeviceIsInvalid);
				return;
			}
			
			// The device may have changed since the list was loaded, so the list is reloaded to
			// drop it.
			if (!intercomDestinationDevice.isintercom)
			{
				Dialogs.error(Conductor.Properties.Resources.err_DeviceIsNoLongerAnIntercomDevice);
				loadData();
				return;
			}
			
			call(sourceId, deviceID, Priority.Level.Intercom);
		}		
		
		void filterView_OnFilterCancelled(object sender, FilterEventArgs e)
		{
			loadData();
		}
		
		/// <summary>
		/// criteriaIndex follows the order set in setupFilters: 0 Name, 1 Location, 2 Description.
		/// </summary>
		void filterView_OnFilterActivated(object sender, FilterEventArgs e)
		{
			Func<device, bool> predicate;
			switch (e.criteriaIndex)
			{
				case 0:
					if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
					{
						// Case-insensitive in the current culture: "lob" matches "Main Lobby"
						// under Contains but not under StartsWith.
						predicate = delegate(device x) { return x.devicename.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1; };
					}
					else
					{
						predicate = delegate(device x) { return x.devicename.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase); };
					}
					break;
				case 1:
					if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
					{
						predicate = delegate(device x) { return x.location != null && x.location.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1; };
					}
					else
					{
						predicate = delegate(device x) { return x.location != null && x.location.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase); };
					}
					break;
				case 2:
					if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
					{
						predicate = delegate(device x) { return x.description != null && x.description.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1; };
					}
					else
					{
						predicate = delegate(device x) { return x.description != null && x.description.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase); };
					}
					break;
				default:
					predicate = null;
					break;
			}
			
			loadDeviceList(predicate);
		}
		
		/// <summary>
		/// F3 moves focus to the filter box, and SuppressKeyPress keeps the grid from handling the
		/// key; F5 reloads the list.
		/// </summary>
		private void devicesGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.F3))
			{
				e.SuppressKeyPress = true;
				filterView.Focus();
				return;
			}
			if (e.KeyCode.Equals(Keys.F5))
			{
				loadData();
			}
		}
		
		/// <summary>
		/// RowIndex is -1 for the column header, which must not start a call.
		/// </summary>
		private void devicesGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;
			
			callSelectedBttn.PerformClick();
		}
		#endregion

        #region helper methods

        GridData makeGridDataItem(device z)
		{
			var item = new GridData()
			{
				col_Name = z.devicename,
				col_Location = z.location,
				col_Description = z.description,
				id = z.id
			};
			return item;
		}
		
		/// <summary>
		/// Lists every device flagged isintercom, except the configured source devices.
		/// </summary>
		private void loadData()
		{
			using (conductorDataContext dc = new conductorDataContext(DB.connectionString))
			{
				List<GridData> list = new List<GridData>();
				var q = from d in dc.devices
					where d.isintercom == true
					select d;

				foreach (device z in q)
				{
					if (AppOptions.intercomDevices.Contains(z.id) == false)
					{
						GridData item = makeGridDataItem(z);
						list.Add(item);
					}
				}
				setGridData(list);
			}
		}

		/// <summary>
		/// Passing a Func rather than an expression binds to Enumerable.Where, so all intercom
		/// devices are fetched and the filter runs in memory.
		/// </summary>
		private void loadDeviceList(Func<device, bool> predicate)
		{
			using (conductorDataContext dc = new conductorDataContext(DB.connectionString))
			{
				var q = from d in dc.devices
					where d.isintercom == true
					select d;
			
				var matching = q.Where(predicate);

				List<GridData> list = new List<GridData>();
                foreach (device z in matching)
				{
					if (AppOptions.intercomDevices.Contains(z.id)) continue;
					GridData item = makeGridDataItem(z);
					list.Add(item);
				}
				setGridData(list);
			}
		}
		
		/// <summary>
		/// Clears the selection first, so a failed lookup leaves nothing selected. A negative id
		/// means the first row, or false when the list is empty. A match is selected and scrolled
		/// to the top of the view.
		/// </summary>
		private bool selectGridItem(long id)
		{
			intercomGrid.ClearSelection();
			if (id < 0)
			{
				if (data.Count > 0)
					id = data[0].id;
				else
					return false;
			}
			for (int row = 0; row < data.Count; row++)
			{
				if (data[row].id == id)
				{
					intercomGrid.Rows[row].Selected = true;
					intercomGrid.Rows[row].Cells[0].Selected = true;
					intercomGrid.FirstDisplayedScrollingRowIndex = row;
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Remembers the selected device id, refills the list, then re-sorts by the current column
		/// and direction (the first column, ascending, if none is set) and reselects it. If nothing
		/// was selected, id stays -1, so the first row is chosen.
		/// </summary>
		private void setGridData(IEnumerable<GridData> q)
		{
			long id = -1;
			if (intercomGrid.SelectedRows.Count > 0)
			{
				int index = intercomGrid.SelectedRows[0].Index;
				id = data[index].id;
			}
			
			ListSortDirection sortDirection;
			if (intercomGrid.SortOrder == SortOrder.Descending)
				sortDirection = ListSortDirection.Descending;
			else
				sortDirection = ListSortDirection.Ascending;
			
			DataGridViewColumn sortColumn;
			if (intercomGrid.SortedColumn == null)
				sortColumn = intercomGrid.Columns[0];
			else
				sortColumn = intercomGrid.SortedColumn;
			
			data.Clear();
			foreach (GridData item in q)
			{
				data.Add(item);
			}
			intercomGrid.Sort(sortColumn, sortDirection);
			
			selectGridItem(id);
		}
		
		
		/// <summary>
		/// The criteria order here defines the indices that filterView_OnFilterActivated switches
		/// on.
		/// </summary>
		private void setupFilters()
		{
			string[] criteriaStrings = new string[3];
			int index = 0;
			criteriaStrings[index++] = intercomGrid.Columns[0].HeaderText;
			criteriaStrings[index++] = intercomGrid.Columns[1].HeaderText;
			criteriaStrings[index++] = intercomGrid.Columns[2].HeaderText;
			
			filterView.setCriteriaItems(criteriaStrings);
			
			filterView.OnFilterActivated += filterView_OnFilterActivated;
			filterView.OnFilterCancelled += filterView_OnFilterCancelled;
		}		

		/// <summary>
		/// Calling from a map needs only a source device; calling the selection also needs a
		/// selected row.
		/// </summary>
		private void updateControlStates()
		{
			int selectedItems = intercomGrid.SelectedRows.Count;
			int intercomSources = callContextMenuStrip.Items.Count;
			callWithMapBttn.Enabled = intercomSources > 0;
			callSelectedBttn.Enabled = intercomSources > 0 && selectedItems > 0;
		}

		/// <summary>
		/// Logs the attempt, then looks up control parameters for the source device. Only when
		/// those are found is an IntercomCommand sent; on success a modal progress form runs with
		/// the session id and control parameters until the user closes it. Either failure path
		/// builds the same log entry and shows an error.
		/// </summary>
		private void call(long sourceId, long deviceID, Priority.Level priority)
		{
			updateControlStates();
			
			string address;
			int gpo;
			int port;
			
			string destinationName = DB.deviceName(deviceID);
			string source = "'" + DB.deviceName(sourceId) + "'(" + sourceId.ToString() + ")";
			string destination = "'" + destinationName + "'(" + deviceID.ToString() + ")";
			
			
			Logger.logInfo(Conductor.Properties.Resources.log_UserStartedIntercom, AppOptions.userName, source, destination);
			
			bool foundParams = DB.getIntercomDeviceParams(sourceId, out address, out gpo, out port);
			if (foundParams)
			{
				IntercomCommand intercomCommand = new IntercomCommand(sourceId, deviceID, (int)priority);
				
				if (intercomCommand.send(true) == IntercomCommand.ErrorCodes.Success)
				{
					using (IntercomProgressForm ipf = new IntercomProgressForm(AppOptions.intercomDevices.isUsingPCMic(sourceId)))
					{
						ipf.sessionId = intercomCommand.sessionId;
						ipf.isIntercom = true;
						ipf.controlAddress = address;
						ipf.controlPort = port;
						ipf.controlGPO = gpo;
						ipf.description = "Intercom to: " + destinationName;
						ipf.ShowDialog(this);
						
						updateControlStates();
					}
				}
				else
				{
					string logEntry = string.Format(Conductor.Properties.Resources.log_IntercomCallFailed, source, destination);
					ErrorHandler.displayError(intercomCommand, logEntry);
					return;
				}
			}
			else
			{
				string logEntry = string.Format(Conductor.Properties.Resources.log_IntercomCallFailed, source, destination);
				ErrorInfo error = new ErrorInfo(ErrorCode.InvalidArgument, "Could not obtain control command parameters.");
				Logger.logError(logEntry, error);
				Dialogs.error(logEntry, error);
			}
		}	
		
		/// <summary>
		/// True only when exactly one row is selected and its device is not a configured source
		/// device.
		/// </summary>
		private bool validSelectedContact()
		{
			if (intercomGrid.SelectedRows.Count != 1) return false;
			return !AppOptions.intercomDevices.Contains(data[intercomGrid.SelectedRows[0].Index].id);
		}
		

        /// <summary>
        /// Rebuilds the menu with one item per configured source device. Single throws when no
        /// device has that id, and the catch then skips the item, so sources missing from the
        /// database get no menu entry.
        /// </summary>
        private void createConnectMenuItems()
        {
            callContextMenuStrip.Items.Clear();
			using (conductorDataContext dc = new conductorDataContext(DB.connectionString))
			{
				foreach(AppOptions.SpeakingDevice sd in AppOptions.intercomDevices)
				{
					try
					{
						device sourceDevice = dc.devices.Single(d => d.id == sd.id);
						if (sourceDevice == null) continue;
						string menuString = "Call using " + sourceDevice.devicename;
						var connectItem = callContextMenuStrip.Items.Add(menuString);
						connectItem.Tag = sourceDevice.id;
						connectItem.Click += new EventHandler(callMenuItem_Click);
					}
					catch
					{
					}
				}
			}
        }
        /// <summary>
        /// Clicks the first menu item whose Tag equals the id; if none matches, nothing happens.
        /// </summary>
        private void callWithDeviceId(long callDeviceId)
        {
            foreach (ToolStripItem item in callContextMenuStrip.Items)
            {
                if ((long)item.Tag == callDeviceId)
                {
                    item.PerformClick();
                    return;
                }
            }
        }
        #endregion
    }
}
