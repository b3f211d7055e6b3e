/*
 * Shows the device table in a grid backed by a sortable binding list of row objects, and lets the
 * user add, edit, duplicate, delete, filter, import, export and discover devices. Every rebuild of
 * the rows goes through loadDeviceList, which turns database devices into row objects inside an
 * open data context and hands them to setGridData. setGridData keeps the selected id and the sort,
 * swaps the list contents, then asks the background updater for fresh online status. Live status
 * arrives later through updateDeviceStatus, which patches rows in place and repaints only the
 * columns that changed. The status, tick, kind, zone and attribute cells are drawn by hand in
 * CellPainting, using label widths measured at load and after each database change. Global
 * database-change notifications trigger a reload, and this view raises them itself after its own
 * writes.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Solmevo.Utility;
using System.Xml.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Threading;

namespace Conductor
{
    public partial class DevicesView : BaseView, HotspotNotificationListener
    {
        /// <summary>
        /// Each constant equals both a designer column's DataPropertyName and the matching
        /// DeviceGridData property name, so one string indexes the grid's Columns collection and
        /// the width table alike.
        /// </summary>
        private const string colName = "col_Name";
        private const string colLocation = "col_Location";
        private const string colIntercom = "col_Intercom";
        private const string colMaster = "col_Master";
        private const string colKind = "col_Kind";
        private const string colStatus = "col_Status";
        private const string colAttributes = "col_Attributes";
        private const string colZones = "col_Zones";
        private const string colIPAddress = "col_IPAddress";
        /// <summary>
        /// Default widths handed to the grid in the constructor. Only the zones column is set to
        /// fill; every other column has a fixed width.
        /// </summary>
        private CDataGridView.DataGridColumnWidths columnWidths = new CDataGridView.DataGridColumnWidths {
            { colStatus, new CDataGridView.DataGridColumnSizeInfo { width = 20, fill = false, fillProportion = 100 } }, 
            { colName, new CDataGridView.DataGridColumnSizeInfo { width = 100, fill = false, fillProportion = 100 } }, 
            { colLocation, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = false, fillProportion = 100 } }, 
            { colIPAddress, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = false, fillProportion = 100 } },
            { colIntercom, new CDataGridView.DataGridColumnSizeInfo { width = 55, fill = false, fillProportion = 100 } }, 
            { colMaster, new CDataGridView.DataGridColumnSizeInfo { width = 55, fill = false, fillProportion = 100 } },
            { colKind, new CDataGridView.DataGridColumnSizeInfo { width = 40, fill = false, fillProportion = 100 } },
            { colAttributes, new CDataGridView.DataGridColumnSizeInfo { width = 80, fill = false, fillProportion = 100 } }, 
            { colZones, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = true, fillProportion = 50 } }
        };
        /// <summary>
        /// Created by FilterView.addToToolbar in the constructor; its activate and cancel events
        /// are wired in setupFilters.
        /// </summary>
        private FilterView filterView;
        /// <summary>
        /// The grid's DataSource. Throughout, grid row indexes are used directly as indexes into
        /// this list (data[rowIndex]), so the code relies on the grid's row order being the list's
        /// order.
        /// </summary>
        private SortableBindingList<DeviceGridData> data = new SortableBindingList<DeviceGridData>();
        /// <summary>
        /// Pixel width of one attribute label slot in paintAttributes. It is measured with the grid
        /// font on Load and on relevant database changes; 25 applies only before the first
        /// measurement.
        /// </summary>
        private int maxAttrWidth = 25;
        /// <summary>
        /// Pixel width of one zone label slot in paintZones, measured the same way as maxAttrWidth.
        /// </summary>
        private int maxZoneWidth = 25;

        /// <summary>
        /// One grid row. The col_ properties bind to the columns by name. id is a field, not a
        /// property, so data binding never turns it into a column; it is the key used for
        /// selection, status matching and database lookups.
        /// </summary>
        internal class DeviceGridData
        {
            public long id;
            public bool col_Status { get; set; }
            public string col_Name { get; set; }
            public string col_Location { get; set; }
            public string col_IPAddress { get; set; }
            public bool col_Intercom { get; set; }
            public bool col_Master { get; set; }
            public bool col_PA { get; set; }
            public string col_Attributes { get; set; }
            public string col_Zones { get; set; }

            /// <summary>
            /// Per-row zone and attribute details used by the cell painters and tooltips. The
            /// col_Zones and col_Attributes strings are built alongside them.
            /// </summary>
            public List<ZoneInfo> zones = new List<ZoneInfo>();
            public List<AttributeInfo> attributes = new List<AttributeInfo>();

            /// <summary>
            /// Appends the zone and its name followed by a space. col_Zones starts as null, and C#
            /// treats null as empty in concatenation, so adding "Hall" then "Gym" gives "Hall Gym
            /// ".
            /// </summary>
            public void addZoneInfo(zone z)
            {
                var zoneInfo = new ZoneInfo(z);
                this.zones.Add(zoneInfo);
                this.col_Zones = this.col_Zones + z.zonename + " ";
            }

            /// <summary>
            /// Same as addZoneInfo for attributes. The id, name and colour are copied into an
            /// AttributeInfo, and the name plus a space is appended to col_Attributes.
            /// </summary>
            public void addAttributeInfo(attr at)
            {
                var attrInfo = new AttributeInfo(at.id, at.attrname, at.colour);
                this.attributes.Add(attrInfo);
                this.col_Attributes = this.col_Attributes + at.attrname + " ";
            }
        }

        public DevicesView()
        {
            InitializeComponent();

            AppTheme.SetThemeFont(this);

            this.headingLabel.Text = Conductor.Properties.Resources.cap_Devices;

            // Adjusts widths already stored under "MainForm_deviceGrid": the status column is
            // forced to 18 and the attributes column to a fixed, non-fill width. The changes are
            // made on the stored objects themselves. If either lookup throws, the empty catch
            // leaves whatever is stored untouched.
            try
            {
                var widths = AppOptions.dataGridColumnWidths["MainForm_deviceGrid"];
                var value = widths[colAttributes];
                widths[colStatus].width = 18;
                value.fill = false;
                value.fillProportion = 100;
            }
            catch
            {
            }

            // Must be set before DataSource. Otherwise binding would add a column for each public
            // property, including col_PA, which has no designer column.
            this.deviceGrid.AutoGenerateColumns = false;
            // Supplies the default width table defined above.
            this.deviceGrid.setDefaultColumnWidths(this.columnWidths);
            this.deviceGrid.DataSource = this.data;
            this.deviceGrid.Zoom(AppOptions.zoomLevel);
            this.filterView = FilterView.addToToolbar(this.devicesToolbar);
            this.devicesToolbar.Zoom(AppOptions.zoomLevel);

            // Drops any existing click handlers on the maps button so that only this view's
            // device-map handler runs.
            ControlAdditions.RemoveClickEvent(this.showMapsBttn);
            this.showMapsBttn.Click += showMapsBttn_Click;

            // The attributes button and its separator follow the showAttributes option here and
            // again in global_OnLocalOptionsChange.
            this.attrsBttn.Visible = AppOptions.showAttributes;
            this.attrSeparator.Visible = attrsBttn.Visible;
        }

        /// <summary>
        /// Applies a server status snapshot to the rows in place, without reloading from the
        /// database. Each row is matched by id with Single. When the server list has no entry, or
        /// more than one, for that id, Single throws; the catch skips the row and it keeps its
        /// current values. Three flags record which columns actually changed so that only those
        /// columns are repainted.
        /// </summary>
        [DebuggerStepThrough]
        public void updateDeviceStatus(ServerInterface.GetDeviceListCommand.DeviceInfoList devices)
        {
            bool statusChanged = false;
            bool intercomStatusChanged = false;
            bool masterStatusChanged = false;

            Logger.logDebug("Updating Device Status");

            foreach (DeviceGridData gd in this.data)
            {
                try
                {                    
                    ServerInterface.GetDeviceListCommand.DeviceInfo deviceOnServer = devices.Single(d => d.id == gd.id);
                    if (gd.col_Status != deviceOnServer.isOnline)
                    {
                        // Intercom and master flags are taken from the server snapshot as well, so
                        // the displayed values can differ from the database fields loaded by
                        // makeGridDataItem.
                        gd.col_Status = deviceOnServer.isOnline;
                        statusChanged = true;
                    }
                    if (gd.col_Intercom != deviceOnServer.isIntercom)
                    {
                        gd.col_Intercom = deviceOnServer.isIntercom;
                        intercomStatusChanged = true;
                    }
                    if (gd.col_Master != deviceOnServer.isMaster)
                    {
                        gd.col_Master = deviceOnServer.isMaster;
                        masterStatusChanged = true;
                    }
                }
                catch { }
            }

            Logger.logDebug("Offline Status Changed: " + statusChanged.ToString());
            Logger.logDebug("Intercom Status Changed: " + intercomStatusChanged.ToString());
            Logger.logDebug("Master Status Changed: " + masterStatusChanged.ToString());

            if (statusChanged)
            {
                // col_Status is first in the designer's column list, so index 0 is the status
                // column.
                this.deviceGrid.InvalidateColumn(0);
            }
            if (intercomStatusChanged)
            {
                this.deviceGrid.InvalidateColumn(this.col_Intercom.Index);
            }
            if (masterStatusChanged)
            {
                this.deviceGrid.InvalidateColumn(this.col_Master.Index);
            }
        }

        /// <summary>
        /// Selects the row with recordId, adding it to the existing selection when multiselect is
        /// true, then focuses the grid so the selection shows in the highlight colours.
        /// </summary>
        public void selectRecord(long recordId, bool multiselect)
        {
            selectGridItem(recordId, multiselect);
            this.deviceGrid.Focus();
        }

        /// <summary>
        /// Map hotspot callback. Only device hotspots are handled: the row is selected, and a held
        /// modifier adds it to the current selection. true is returned for them, and false for
        /// every other link kind.
        /// </summary>
        public bool hotspotSelected(object sender, Hotspot selectedHotspot, bool modifierPressed)
        {
            if (selectedHotspot.linkKind == Hotspot.LinkKind.Device)
            {
                long deviceId = selectedHotspot.recordId;
                selectGridItem(deviceId, modifierPressed);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Subscribes to global database and local-option notifications. Label widths are measured
        /// before the first load so the first paint uses real slot widths. Filters are set up
        /// before the list loads, and toolbar states are updated after it, so they reflect the
        /// selection that setGridData restores.
        /// </summary>
        private void DevicesView_Load(object sender, EventArgs e)
        {
            var form = this.FindForm();
            NotificationCentre.global.OnDatabaseChange += global_OnDatabaseChange;
            NotificationCentre.global.OnLocalOptionsChange += global_OnLocalOptionsChange;

            this.maxAttrWidth = DB.measureAttributeLabels(this.deviceGrid.Font);
            this.maxZoneWidth = DB.measureZoneNames(this.deviceGrid.Font);

            this.deviceGrid.Columns[colAttributes].Visible = AppOptions.showAttributes;
            setupFilters();
            loadDeviceList();
            updateToolbarStates();
            this.deviceGrid.Focus();
        }

        /// <summary>
        /// tablesChanged is a set of flags. Any one of attributes, zones, zone groups or devices
        /// being flagged causes widths to be re-measured and the full list to be reloaded.
        /// </summary>
        private void global_OnDatabaseChange(object sender, NotificationCentre.DatabaseChangedEventArgs args)
        {
            if ((args.tablesChanged & NotificationCentre.DBTable.Attributes) != 0
                || (args.tablesChanged & NotificationCentre.DBTable.Zones) != 0
                || (args.tablesChanged & NotificationCentre.DBTable.ZoneGroups) != 0
                || (args.tablesChanged & NotificationCentre.DBTable.Devices) != 0)
            {
                this.maxAttrWidth = DB.measureAttributeLabels(this.deviceGrid.Font);
                this.maxZoneWidth = DB.measureZoneNames(this.deviceGrid.Font);

                // The filter is cleared before the unfiltered reload so the filter control and the
                // shown rows agree.
                this.filterView.resetFilter();
                loadDeviceList();
                updateToolbarStates();
            }
        }

        /// <summary>
        /// Reacts to option changes. Refresh repaints the whole view, so the colour options read
        /// inside paintZones and paintAttributes (showZoneGroupColours, showAttributeColours) take
        /// effect at once.
        /// </summary>
        private void global_OnLocalOptionsChange(object sender, EventArgs args)
        {
            this.deviceGrid.Columns[colAttributes].Visible = AppOptions.showAttributes;
            this.attrsBttn.Visible = AppOptions.showAttributes;
            this.attrSeparator.Visible = attrsBttn.Visible;
            this.Refresh();
        }

        /// <summary>
        /// Opens the map viewer limited to device hotspots and registers this view as the listener,
        /// so hotspot clicks come back through hotspotSelected. The form is disposed once ShowMaps
        /// returns.
        /// </summary>
        private void showMapsBttn_Click(object sender, EventArgs e)
        {
            using (ViewMapForm mapForm = new ViewMapForm(Conductor.ViewMapForm.HotspotTypes.Devices))
            {
                if (this != null)
                {
                    mapForm.hotspotSelectionListener = this;
                }

                mapForm.ShowMaps(this);
            }
        }

        /// <summary>
        /// Also raised by the grid's Insert key through InsertKeyDown.
        /// </summary>
        private void addBttn_Click(object sender, EventArgs e)
        {
            addDevice();
        }

        /// <summary>
        /// Also raised by the grid's edit key and by double-click. When the modifier state is
        /// exactly Ctrl, because the comparison is equality and Ctrl+Shift does not match, the
        /// device web page opens instead of the editor.
        /// </summary>
        private void editBttn_Click(object sender, EventArgs e)
        {
            if (ModifierKeys == Keys.Control)
            {
                this.openControlPageItem.PerformClick();
                return;
            }
            editDevice();
        }

        private void duplicateBttn_Click(object sender, EventArgs e)
        {
            duplicateSelectedDevice();
        }

        /// <summary>
        /// Also raised by the grid's Delete key through DeleteKeyDown.
        /// </summary>
        private void deleteBttn_Click(object sender, EventArgs e)
        {
            deleteDevice();
        }

        /// <summary>
        /// Wired to the grid's SelectionChanged, so the toolbar buttons follow every selection
        /// change.
        /// </summary>
        private void deviceGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateToolbarStates();
        }

        /// <summary>
        /// Cancelling the filter reloads every device with no predicate.
        /// </summary>
        private void filterView_OnFilterCancelled(object sender, FilterEventArgs e)
        {
            loadDeviceList();
        }

        /// <summary>
        /// criteriaIndex follows the order of the labels in setupFilters: 0 name, 1 location, 2
        /// attributes, 3 zones, 4 IP address. The Contains operator matches anywhere in the text
        /// and any other operator means starts-with. Both ignore case under the current culture.
        /// For example, "lob" with Contains matches "Lobby" and "Main Lobby", while starts-with
        /// matches only "Lobby".
        /// </summary>
        private void filterView_OnFilterActivated(object sender, FilterEventArgs e)
        {
            Func<device, bool> predicate;
            switch (e.criteriaIndex)
            {
                case 0:
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        predicate = x => { return x.devicename.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1; };
                    }
                    else
                    {
                        predicate = x => { return x.devicename.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase); };
                    }
                    break;

                case 1:
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        // Devices without a location never match this filter, whichever operator
                        // is chosen.
                        predicate = x => { return x.location != null && x.location.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1; };
                    }
                    else
                    {
                        predicate = x => { return x.location != null && x.location.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase); };
                    }
                    break;

                case 2:
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        predicate = x =>
                        {
                            // A device with no attribute links never matches; one matching
                            // attribute name is enough.
                            if (x.attrlinks.Count < 1)
                                return false;
                            foreach (attrlink a in x.attrlinks)
                            {
                                if (a.attr.attrname.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1)
                                    return true;
                            }
                            return false;
                        };
                    }
                    else
                    {
                        predicate = x =>
                        {
                            if (x.attrlinks.Count < 1)
                                return false;
                            foreach (attrlink a in x.attrlinks)
                            {
                                if (a.attr.attrname.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase))
                                    return true;
                            }
                            return false;
                        };
                    }
                    break;

                case 3:
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        predicate = x =>
                        {
                            // Same rule as the attribute filter, applied to the names of linked
                            // zones.
                            if (x.zonelinks.Count < 1)
                                return false;
                            foreach (zonelink z in x.zonelinks)
                            {
                                if (z.zone.zonename.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1)
                                    return true;
                            }
                            return false;
                        };
                    }
                    else
                    {
                        predicate = x =>
                        {
                            if (x.zonelinks.Count < 1)
                                return false;
                            foreach (zonelink z in x.zonelinks)
                            {
                                if (z.zone.zonename.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase))
                                    return true;
                            }
                            return false;
                        };
                    }
                    break;

                case 4:
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        // Devices without an IP address never match this filter.
                        predicate = x => { return x.ipaddress != null && x.ipaddress.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1; };
                    }
                    else
                    {
                        predicate = x => { return x.ipaddress != null && x.ipaddress.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase); };
                    }
                    break;

                default:
                    predicate = null;
                    break;
            }

            loadDeviceList(predicate);
        }

        /// <summary>
        /// Header cells report row -1 and are ignored. Shift+double-click opens the device web
        /// page; a plain double-click goes through the edit button so it follows the same path as
        /// clicking it.
        /// </summary>
        private void deviceGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (ModifierKeys == Keys.Shift)
                {
                    this.openControlPageItem.PerformClick();
                    return;
                }
                this.editBttn.PerformClick();
            }
        }

        /// <summary>
        /// Sends each data cell of the status, master, intercom, attributes, zones and kind columns
        /// to its painter, and each painter marks the event handled. Header cells and the name,
        /// location and IP columns keep default painting.
        /// </summary>
        private void deviceGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (this.deviceGrid.Columns[colStatus].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                paintStatus(e);
            }
            else if (this.deviceGrid.Columns[colMaster].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                paintMaster(e);
            }
            else if (this.deviceGrid.Columns[colIntercom].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                paintIntercom(e);
            }
            else if (this.deviceGrid.Columns[colAttributes].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                paintAttributes(e);
            }
            else if (this.deviceGrid.Columns[colZones].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                paintZones(e);
            }
            else if (this.deviceGrid.Columns[colKind].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                paintKind(e);
            }
        }

        private void deviceGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 moves focus to the filter box and suppresses the key. F5 reloads status from the
            // server, and Ctrl+D opens device discovery.
            if (e.KeyCode.Equals(Keys.F3))
            {
                e.SuppressKeyPress = true;
                this.filterView.Focus();
            }
            else if (e.KeyCode.Equals(Keys.F5))
            {
                refreshDeviceStatus();
            }
            else if (e.Control && e.KeyCode == Keys.D)
            {
                discoverDevices();
            }
        }

        /// <summary>
        /// Gives the hand-painted attribute and zone cells a tooltip with the full comma-separated
        /// list, because the painted slots may truncate names. Attributes "Red" and "Loud" give the
        /// tooltip "Red, Loud".
        /// </summary>
        private void deviceGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            DeviceGridData gd = this.data[e.RowIndex];
            string attrFull = "";

            if (this.deviceGrid.Columns[colAttributes].Index == e.ColumnIndex)
            {
                for (int i = 0; i < gd.attributes.Count; i++)
                {
                    AttributeInfo a = gd.attributes[i];
                    attrFull += a.name;
                    if (i < gd.attributes.Count - 1)
                    {
                        attrFull += ", ";
                    }
                }
                this.deviceGrid[e.ColumnIndex, e.RowIndex].ToolTipText = attrFull;
            }
            else if (this.deviceGrid.Columns[colZones].Index == e.ColumnIndex)
            {
                for (int i = 0; i < gd.zones.Count; i++)
                {
                    ZoneInfo a = gd.zones[i];
                    attrFull += a.name;
                    if (i < gd.zones.Count - 1)
                    {
                        attrFull += ", ";
                    }
                }
                this.deviceGrid[e.ColumnIndex, e.RowIndex].ToolTipText = attrFull;
            }
        }

        private void importItem_Click(object sender, EventArgs e)
        {
            import();
        }

        private void exportItem_Click(object sender, EventArgs e)
        {
            exportDeviceList();
        }

        /// <summary>
        /// Shared by the hidden Refresh menu item and the visible Refresh toolbar button.
        /// </summary>
        private void refreshItem_Click(object sender, EventArgs e)
        {
            refreshDeviceStatus();
        }

        /// <summary>
        /// After the attributes dialog closes, an attribute change is broadcast whatever the dialog
        /// result. This view subscribes to the same notification, so it re-measures widths and
        /// reloads as well.
        /// </summary>
        private void attrsBttn_Click(object sender, EventArgs e)
        {
            using(EditAttributesForm form = new EditAttributesForm())
            {
                form.ShowDialog(this);
                NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Attributes);
            }
        }

        private void discoverDevicesBttn_Click(object sender, EventArgs e)
        {
            discoverDevices();
        }

        /// <summary>
        /// Uses the first selected row and reads the device's current IP address from the database
        /// rather than from the grid row. The context menu item and the Ctrl+W menu item both come
        /// here.
        /// </summary>
        private void openControlPageItem_Click(object sender, EventArgs e)
        {
            if (this.deviceGrid.SelectedRows.Count == 0)
            {
                return;
            }

            int rowIndex = this.deviceGrid.SelectedRows[0].Index;
            if (rowIndex == -1)
            {
                return;
            }

            long deviceId = this.data[rowIndex].id;

            using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
            {
                device dev = dataContext.devices.Single(d => d.id == deviceId);
                if (dev != null)
                {
                    openURL(dev.ipaddress);
                }
            }
        }

        /// <summary>
        /// A right-click on a row that is not already selected replaces the selection with that
        /// row, while a right-click inside an existing multi-row selection keeps it. Setting
        /// Selected raises SelectionChanged, which sets the menu item for exactly one row; the
        /// assignment at the end runs after that and decides the item's state for this menu, so it
        /// is enabled whenever a cell was hit.
        /// </summary>
        private void deviceGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var selectedRow = false;
                var hitTest = this.deviceGrid.HitTest(e.X, e.Y);
                if (hitTest.Type == DataGridViewHitTestType.Cell)
                {
                    if (!this.deviceGrid.Rows[hitTest.RowIndex].Selected)
                    {
                        this.deviceGrid.ClearSelection();
                        this.deviceGrid.Rows[hitTest.RowIndex].Selected = true;
                    }
                    selectedRow = true;
                }

                this.openDeviceWebPageContextItem.Enabled = selectedRow;
            }
        }

        /// <summary>
        /// Builds one row from a database device. Online status is not stored in the database, so
        /// it is copied from the existing row with the same id; new devices, and any id matched by
        /// Single zero or several times, start offline until the next status update. Zone and
        /// attribute links are read here, which needs the caller's data context to still be open.
        /// </summary>
        [DebuggerStepThrough]
        private DeviceGridData makeGridDataItem(device z)
        {
            DeviceGridData item = new DeviceGridData();
            item.col_Name = z.devicename;
            item.col_Location = z.location;
            item.col_IPAddress = z.ipaddress;
            item.col_Intercom = z.isintercom;
            item.col_Master = z.ismaster;
            item.id = z.id;
            item.col_Status = false;

            // copy the status of the device from the current list of devices
            if (this.data.Count > 0)
            {
                try
                {
                    DeviceGridData dev = this.data.Single(d => d.id == z.id);
                    item.col_Status = dev.col_Status;
                }
                catch { }
            }
            
            foreach (zonelink zz in z.zonelinks)
            {
                item.addZoneInfo(zz.zone);
            }
            foreach (attrlink aa in z.attrlinks)
            {
                item.addAttributeInfo(aa.attr);
            }
            return item;
        }

        /// <summary>
        /// Rebuilds every row from the devices table. setGridData is called inside the using block
        /// because the rows were built while reading zone and attribute links through the open
        /// context.
        /// </summary>
        private void loadDeviceList()
        {
            using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
            {
                var newData = new List<DeviceGridData>();

                foreach (device z in dataContext.devices)
                {
                    DeviceGridData item = this.makeGridDataItem(z);
                    newData.Add(item);
                }
                setGridData(newData);
            }
        }

        /// <summary>
        /// Filtered variant. predicate is a Func, not an Expression, so Where runs in memory over
        /// every device returned by the table rather than being turned into SQL.
        /// </summary>
        private void loadDeviceList(Func<device, bool> predicate)
        {
            using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
            {
                IEnumerable<device> query = dataContext.devices.Where(predicate);
                var newData = new List<DeviceGridData>();

                foreach (device z in query)
                {
                    DeviceGridData item = this.makeGridDataItem(z);
                    newData.Add(item);
                }
                setGridData(newData);
            }
        }

        /// <summary>
        /// Selects the row whose id matches, clearing the old selection first unless addToSelection
        /// is true. A negative id means the first row of the list, or nothing when the list is
        /// empty. For example, setGridData passes -1 when no row was selected, and the first row
        /// becomes selected. An id with no matching row leaves nothing newly selected.
        /// </summary>
        private void selectGridItem(long id, bool addToSelection)
        {
            if (!addToSelection)
            {
                this.deviceGrid.ClearSelection();
            }

            if (id < 0)
            {
                if (this.data.Count > 0)
                    id = this.data[0].id;
                else
                    return;

            }

            for (int i = 0; i < this.data.Count; i++)
            {
                if (this.data[i].id == id)
                {
                    this.deviceGrid.Rows[i].Selected = true;
                    this.deviceGrid.Rows[i].Cells[0].Selected = true;
                    // Scrolls so that the selected row is the top visible row.
                    this.deviceGrid.FirstDisplayedScrollingRowIndex = i;

                    break;
                }
            }
        }

        /// <summary>
        /// Replaces the grid contents while keeping the user's context. The selected id is read
        /// before the list is cleared because afterwards the row indexes no longer point to the old
        /// rows. When no column is sorted, SortOrder is None, so the grid is sorted ascending by
        /// column 0, the status column.
        /// </summary>
        private void setGridData(IEnumerable<DeviceGridData> q)
        {
            long selectedId = -1;
            if (this.deviceGrid.SelectedRows.Count > 0)
            {
                selectedId = this.data[this.deviceGrid.SelectedRows[0].Index].id;
            }

            ListSortDirection direction;
            if (this.deviceGrid.SortOrder == SortOrder.Descending)
            {
                direction = ListSortDirection.Descending;
            }
            else
            {
                direction = ListSortDirection.Ascending;
            }
            DataGridViewColumn col;
            if (this.deviceGrid.SortedColumn == null && this.deviceGrid.Columns.Count > 0)
            {
                col = this.deviceGrid.Columns[0];
            }
            else
            {
                col = this.deviceGrid.SortedColumn;
            }

            this.deviceGrid.ClearSelection();
            this.data.Clear();

            foreach (DeviceGridData z in q)
            {
                this.data.Add(z);
            }

            // Items arrive in database order, so the remembered column and direction are applied
            // again before the selection is restored by id.
            this.deviceGrid.Sort(col, direction);
            this.selectGridItem(selectedId, false);

            // refresh the status of all devices
            DeviceBackgroundUpdater.global.forceStatusUpdate();
        }

        /// <summary>
        /// The order of these labels fixes the criteriaIndex values handled in
        /// filterView_OnFilterActivated, and the labels are the designer header texts. The handlers
        /// are attached here, and Load is the only caller shown.
        /// </summary>
        private void setupFilters()
        {
            string[] criteria = new string[5];
            int count = 0;
            criteria[count++] = this.deviceGrid.Columns[colName].HeaderText;
            criteria[count++] = this.deviceGrid.Columns[colLocation].HeaderText;
            criteria[count++] = this.deviceGrid.Columns[colAttributes].HeaderText;
            criteria[count++] = this.deviceGrid.Columns[colZones].HeaderText;
            criteria[count++] = this.deviceGrid.Columns[colIPAddress].HeaderText;
            this.filterView.setCriteriaItems(criteria);

            this.filterView.OnFilterActivated += filterView_OnFilterActivated;
            this.filterView.OnFilterCancelled += filterView_OnFilterCancelled;
        }

        /// <summary>
        /// Builds a new device from the dialog values, with intercom set to true. Zone and
        /// attribute links carry only their zone and attribute ids before DB.addDevice stores them.
        /// On success the new row is selected by z.id, which relies on DB.addDevice leaving the
        /// stored id on z. On failure the error from DB.lastException is shown and the grid is left
        /// as it was.
        /// </summary>
        private void addDevice()
        {
            using (EditDeviceForm frm = new EditDeviceForm())
            {
                if (frm.add(this) == DialogResult.OK)
                {
                    device z = new device();

                    z.devicename = frm.deviceName;
                    z.description = frm.notes.nullIfEmpty();
                    z.location = frm.location.nullIfEmpty();
                    z.isintercom = true;
                    z.itccontrolgpo = frm.gpoNumber;
                    z.itccontrolport = frm.controlPort;
                    z.ipaddress = frm.ipAddress;

                    foreach (ZoneInfo zz in frm.zones)
                    {
                        zonelink zl = new zonelink();
                        zl.zoneid = zz.id;
                        z.zonelinks.Add(zl);
                    }

                    foreach (AttributeInfo a in frm.attributes)
                    {
                        attrlink al = new attrlink();
                        al.attrid = a.id;
                        z.attrlinks.Add(al);
                    }

                    if (!DB.addDevice(z))
                    {
                        MessageDetailForm.ShowError(Conductor.Properties.Resources.err_DeviceCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                    }
                    else
                    {
                        this.filterView.resetFilter();
                        loadDeviceList();
                        selectGridItem(z.id, false);
                        NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Devices);
                    }
                }
            }

            this.deviceGrid.Focus();
        }

        /// <summary>
        /// Only a single selected row can be edited. The device is loaded into a fresh context so
        /// that changes to it are tracked and saved by one submitChanges call. The intercom and
        /// master flags are not changed by this dialog. No row is selected explicitly afterwards;
        /// setGridData restores the previous selection by id.
        /// </summary>
        private void editDevice()
        {
            if (this.deviceGrid.SelectedRows.Count != 1)
            {
                return;
            }

            int rowIndex = this.deviceGrid.SelectedRows[0].Index;
            DeviceGridData gd = this.data[rowIndex];
            String deviceName = gd.col_Name;
            long deviceId = gd.id;

            using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
            {
                device z = dataContext.devices.Single(d => d.id == deviceId);
                if (z != null)
                {
                    using (EditDeviceForm frm = new EditDeviceForm())
                    {
                        if (frm.edit(this, z) == DialogResult.OK)
                        {
                            z.devicename = frm.deviceName;
                            z.description = frm.notes.nullIfEmpty();
                            z.location = frm.location.nullIfEmpty();
                            z.itccontrolgpo = frm.gpoNumber;
                            z.itccontrolport = frm.controlPort;
                            z.ipaddress = frm.ipAddress;

                            // delete the zone links and replace them
                            dataContext.zonelinks.DeleteAllOnSubmit(z.zonelinks);
                            z.zonelinks.Clear();
                            foreach (ZoneInfo zz in frm.zones)
                            {
                                zonelink zl = new zonelink();
                                zl.deviceid = z.id;
                                zl.zoneid = zz.id;
                                z.zonelinks.Add(zl);
                            }

                            // delete the attribute links and replace them
                            dataContext.attrlinks.DeleteAllOnSubmit(z.attrlinks);
                            z.attrlinks.Clear();
                            foreach (AttributeInfo a in frm.attributes)
                            {
                                attrlink al = new attrlink();
                                al.deviceid = z.id;
                                al.attrid = a.id;
                                z.attrlinks.Add(al);
                            }

                            if (!DB.submitChanges(dataContext))
                            {
                                MessageDetailForm.ShowError(Conductor.Properties.Resources.err_DeviceCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                            }
                            else
                            {
                                this.filterView.resetFilter();
                                loadDeviceList();
                                NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Devices);
                            }
                        }
                    }
                }
            }
            this.deviceGrid.Focus();
        }

        /// <summary>
        /// Opens the dialog pre-filled from the selected device and stores its result as a new
        /// device. The original device is only read here. Its links are rebuilt from the dialog's
        /// lists, and the new row is selected by dup.id after the reload.
        /// </summary>
        private void duplicateSelectedDevice()
        {
            if (this.deviceGrid.SelectedRows.Count != 1)
            {
                return;
            }

            int rowIndex = this.deviceGrid.SelectedRows[0].Index;
            DeviceGridData gd = this.data[rowIndex];
            String deviceName = gd.col_Name;
            long deviceId = gd.id;

            using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
            {
                device z = dataContext.devices.Single(d => d.id == deviceId);
                if (z != null)
                {
                    using (EditDeviceForm frm = new EditDeviceForm())
                    {
                        if (frm.duplicate(this, z) == DialogResult.OK)
                        {
                            device dup = new device();
                            dup.devicename = frm.deviceName;
                            dup.description = frm.notes.nullIfEmpty();
                            dup.location = frm.location.nullIfEmpty();
                            dup.itccontrolgpo = frm.gpoNumber;
                            dup.itccontrolport = frm.controlPort;
                            dup.ipaddress = frm.ipAddress;

                            foreach (ZoneInfo zz in frm.zones)
                            {
                                zonelink zl = new zonelink();
                                zl.zoneid = zz.id;
                                dup.zonelinks.Add(zl);
                            }

                            foreach (AttributeInfo a in frm.attributes)
                            {
                                attrlink al = new attrlink();
                                al.attrid = a.id;
                                dup.attrlinks.Add(al);
                            }

                            if (!DB.addDevice(dup))
                            {
                                MessageDetailForm.ShowError(Conductor.Properties.Resources.err_DeviceCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                            }
                            else
                            {
                                this.filterView.resetFilter();
                                loadDeviceList();
                                selectGridItem(dup.id, false);
                                NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Devices);
                            }
                        }
                    }
                }
            }
            this.deviceGrid.Focus();
        }

        /// <summary>
        /// Runs in two passes. First every selected device is checked: one in use stops the whole
        /// delete with an error that names it, and one listed as this computer's intercom device
        /// needs its own confirmation, where refusing stops everything. One overall confirmation
        /// follows. For example, with three rows selected and the second in use, nothing is
        /// deleted.
        /// </summary>
        private void deleteDevice()
        {
            if (this.deviceGrid.SelectedRows.Count < 1)
            {
                return;
            }

            foreach(DataGridViewRow row in this.deviceGrid.SelectedRows)
            {
                int rowIndex = row.Index;
                DeviceGridData gd = this.data[rowIndex];
                String deviceName = gd.col_Name;
                long deviceId = gd.id;

                String message;
                if (DB.deviceInUse(deviceId, out message))
                {
                    Dialogs.error(Conductor.Properties.Resources.err_DeviceInUse, deviceName, message);
                    return;
                }
                else if (AppOptions.intercomDevices.Contains(deviceId))
                {
                    if(!Dialogs.confirm(Conductor.Properties.Resources.dlg_ConfirmDeleteOwnDevice, deviceName))
                    {
                        return;
                    }
                }
            }

            if (this.deviceGrid.SelectedRows.Count > 1)
            {
                if (!Dialogs.confirm(Conductor.Properties.Resources.dlg_ConfirmDeleteSelectedDevices))
                {
                    return;
                }
            }
            else if (!Dialogs.confirm(Conductor.Properties.Resources.dlg_ConfirmDeleteDevice))
            {
                return;
            }

            // The grid is not reloaded until every delete has run, so the row indexes still match
            // the list. The first failure stops the remaining deletes, but devices already deleted
            // stay deleted and the reload and broadcast still happen.
            foreach (DataGridViewRow row in this.deviceGrid.SelectedRows)
            {
                int rowIndex = row.Index;
                DeviceGridData gd = this.data[rowIndex];
                String deviceName = gd.col_Name;
                long deviceId = gd.id;

                if (!DB.deleteDevice(deviceId))
                {
                    MessageDetailForm.ShowError(Conductor.Properties.Resources.err_DeviceCouldNotBeDeleted, DB.lastException.Message, new ErrorInfo(DB.lastException));
                    break;
                }
                else if (AppOptions.intercomDevices.Contains(deviceId))
                {
                    // Keeps the local intercom device list in step with the database.
                    AppOptions.intercomDevices.RemoveWithId(deviceId);
                }
            }
            this.filterView.resetFilter();
            loadDeviceList();
            NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Devices);
            this.deviceGrid.Focus();
        }

        private static string boolToYN(bool value)
        {
            return (value == true ? "Yes" : "No");
        }

        /// <summary>
        /// Edit, duplicate and web-page actions need exactly one selected row, while delete needs
        /// at least one. ourDeviceBttn, hidden in the designer, is enabled only when the single
        /// selected row has its master flag set.
        /// </summary>
        private void updateToolbarStates()
        {
            int selectionCount = this.deviceGrid.SelectedRows.Count;
            this.editBttn.Enabled = (selectionCount == 1);
            this.deleteBttn.Enabled = (selectionCount > 0);
            this.duplicateBttn.Enabled = selectionCount == 1;
            this.openControlPageItem.Enabled = selectionCount == 1;

            this.openDeviceWebPageContextItem.Enabled = selectionCount == 1;

            if (this.deviceGrid.SelectedRows.Count == 1)
            {
                int rowIndex = this.deviceGrid.SelectedRows[0].Index;
                DeviceGridData gd = this.data[rowIndex];
                this.ourDeviceBttn.Enabled = gd.col_Master;
            }
            else
            {
                this.ourDeviceBttn.Enabled = false;
            }
        }

        /// <summary>
        /// Draws zone names left to right in fixed slots so the names line up between rows, each
        /// slot optionally followed by a colour chip and a divider. Text near the right edge is
        /// narrowed to the remaining space and ends with an ellipsis. For a cell with Left 100 and
        /// Width 200 and a maxZoneWidth of 60 with chips shown, zones start at 102, 186 and 270.
        /// The third gets a text width of 60 - (330 - 300) = 30.
        /// </summary>
        private void paintZones(DataGridViewCellPaintingEventArgs e)
        {
            DeviceGridData gd = this.data[e.RowIndex];
            // The background is painted with selection colours, and text uses the highlight colour
            // only when the row is selected and the grid has focus.
            e.PaintBackground(e.ClipBounds, true);
            if (gd.zones.Count > 0)
            {
                int d = e.CellBounds.Left + 2;
                // The Graphics object is shared with the rest of the grid's painting, so
                // anti-aliasing is switched on only for these shapes and the original mode is
                // restored.
                SmoothingMode origSmoothingMode = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                using (StringFormat sf = new StringFormat())
                {
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    sf.FormatFlags = StringFormatFlags.NoWrap;
                    Brush txtColour;
                    if ((e.State & DataGridViewElementStates.Selected) != 0 && this.deviceGrid.Focused)
                        txtColour = SystemBrushes.HighlightText;
                    else
                        txtColour = SystemBrushes.WindowText;

                    for (int i = 0; i < gd.zones.Count; i++)
                    {
                        ZoneInfo z = gd.zones[i];
                        int textWidth = this.maxZoneWidth + 5;
                        if (d + this.maxZoneWidth > e.CellBounds.Left + e.CellBounds.Width)
                        {
                            textWidth = this.maxZoneWidth - ((d + this.maxZoneWidth) - (e.CellBounds.Left + e.CellBounds.Width));
                        }

                        Rectangle textBounds = new Rectangle(d, e.CellBounds.Top, textWidth, e.CellBounds.Height);
                        e.Graphics.DrawString(z.name, this.deviceGrid.Font, txtColour, textBounds, sf);

                        d += this.maxZoneWidth + 2;
                        if (AppOptions.showZoneGroupColours)
                        {
                            Rectangle circleBounds = new Rectangle(d, e.CellBounds.Top + 2, 12, e.CellBounds.Height - 6);
                            using (SolidBrush b = new SolidBrush(z.groupColour))
                            {
                                e.Graphics.FillRoundRect(b, circleBounds.X, circleBounds.Y, circleBounds.Width, circleBounds.Height, 2);
                            }
                            d += 14;
                        }

                        if (i < gd.zones.Count - 1)
                        {
                            d += 4;
                            e.Graphics.DrawLine(SystemPens.ControlDark, d, e.CellBounds.Top + 2, d, e.CellBounds.Top + e.CellBounds.Height - 4);
                            d += 4;
                        }
                    }
                }
                e.Graphics.SmoothingMode = origSmoothingMode;
            }
            // Always set, so the default painter never draws the raw col_Zones text over this
            // drawing, even for rows without zones.
            e.Handled = true;
        }

        /// <summary>
        /// Draws attributes like paintZones but with slots exactly maxAttrWidth wide and no extra
        /// gap. The colour mark is a circle whose diameter is the cell height minus 6, and the next
        /// item moves along by that diameter plus 4; for a 22-pixel row that is a 16-pixel circle
        /// and a 20-pixel step.
        /// </summary>
        private void paintAttributes(DataGridViewCellPaintingEventArgs e)
        {
            DeviceGridData gd = this.data[e.RowIndex];
            e.PaintBackground(e.ClipBounds, true);
            if (gd.attributes.Count > 0)
            {
                int x = e.CellBounds.Left + 2;
                SmoothingMode origSmoothingMode = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                using (StringFormat sf = new StringFormat())
                {
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    sf.FormatFlags = StringFormatFlags.NoWrap;
                    Brush txtColour;
                    if ((e.State & DataGridViewElementStates.Selected) != 0 && this.deviceGrid.Focused)
                        txtColour = SystemBrushes.HighlightText;
                    else
                        txtColour = SystemBrushes.WindowText;
                    for (int i = 0; i < gd.attributes.Count; i++)
                    {
                        AttributeInfo a = gd.attributes[i];
                        int textWidth = this.maxAttrWidth;
                        if (x + this.maxAttrWidth > e.CellBounds.Left + e.CellBounds.Width)
                        {
                            textWidth = this.maxAttrWidth - ((x + this.maxAttrWidth) - (e.CellBounds.Left + e.CellBounds.Width));
                        }
                        Rectangle textBounds = new Rectangle(x, e.CellBounds.Top, textWidth, e.CellBounds.Height);
                        e.Graphics.DrawString(a.name, this.deviceGrid.Font, txtColour, textBounds, sf);

                        x += this.maxAttrWidth;
                        if (AppOptions.showAttributeColours)
                        {
                            Rectangle circleBounds = new Rectangle(x, e.CellBounds.Top + 2, 12, e.CellBounds.Height - 6);
                            using (SolidBrush b = new SolidBrush(a.colour))
                            {
                                e.Graphics.FillEllipse(b, circleBounds.X, circleBounds.Y, circleBounds.Height, circleBounds.Height);
                            }
                            x += (circleBounds.Height + 4);
                        }

                        if (i < gd.attributes.Count - 1)
                        {
                            x += 4;
                            e.Graphics.DrawLine(SystemPens.ControlDark, x, e.CellBounds.Top + 2, x, e.CellBounds.Top + e.CellBounds.Height - 4);
                            x += 4;
                        }
                    }
                }
                e.Graphics.SmoothingMode = origSmoothingMode;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Draws the intercom icon, centred vertically, only for devices listed in the local
        /// intercom device options; other rows get only their background.
        /// </summary>
        private void paintKind(DataGridViewCellPaintingEventArgs e)
        {
            DeviceGridData gd = this.data[e.RowIndex];
            e.PaintBackground(e.ClipBounds, true);

            int x = e.CellBounds.Left + 3;
            int y = e.CellBounds.Top + (e.CellBounds.Height / 2) - (Conductor.Properties.Resources.our_intercomm.Height / 2);

            if (AppOptions.intercomDevices.Contains(gd.id))
            {
                e.Graphics.DrawImageUnscaled(Conductor.Properties.Resources.our_intercomm, x, y);
                x += 18;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Draws the online or offline image from col_Status. Both images are centred vertically
        /// using the online image's height.
        /// </summary>
        private void paintStatus(DataGridViewCellPaintingEventArgs e)
        {
            DeviceGridData gd = this.data[e.RowIndex];
            e.PaintBackground(e.ClipBounds, true);

            int x = e.CellBounds.Left + 3;
            int y = e.CellBounds.Top + (e.CellBounds.Height / 2) - (Conductor.Properties.Resources.device_online.Height / 2);
            if (gd.col_Status)
            {
                e.Graphics.DrawImageUnscaled(Conductor.Properties.Resources.device_online, x, y);
            }
            else
            {
                e.Graphics.DrawImageUnscaled(Conductor.Properties.Resources.device_offline, x, y);
            }
                        
            e.Handled = true;
        }

        /// <summary>
        /// Ticks are drawn by GridHelper from the row's master flag, and the event is marked
        /// handled so the checkbox cell is not drawn on top.
        /// </summary>
        private void paintMaster(DataGridViewCellPaintingEventArgs e)
        {
            DeviceGridData gd = this.data[e.RowIndex];
            GridHelper.paintGridCellTick(e, gd.col_Master);
            e.Handled = true;
        }

        private void paintIntercom(DataGridViewCellPaintingEventArgs e)
        {
            DeviceGridData gd = this.data[e.RowIndex];
            GridHelper.paintGridCellTick(e, gd.col_Intercom);
            e.Handled = true;
        }

        /// <summary>
        /// Reloads the full list once the import dialog closes, whatever its result. No database
        /// change is broadcast here.
        /// </summary>
        private void import()
        {
            using (DeviceImportForm frm = new DeviceImportForm())
            {
                frm.ShowDialog(this);
                filterView.resetFilter();
                loadDeviceList();
            }
        }

        /// <summary>
        /// Writes one line per device: name, description, location, IP address, control port and
        /// GPO, then each attribute name and each zone name, every value followed by a comma. Only
        /// name, description and location go through quoteIfHasComma. A device named "Hall" with no
        /// description, location "Gym", port 80, GPO 2, attribute "Loud" and zone "North" gives
        /// "Hall,,Gym,&lt;ip&gt;,80,2,Loud,North,", so the number of fields varies with the number
        /// of links.
        /// </summary>
        private void exportDeviceList()
        {
            if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // false means an existing file is overwritten. Any exception, including one
                    // from opening the file, ends the export with an error dialog, and lines
                    // already written remain in the file.
                    using (var file = new StreamWriter(this.saveFileDialog.FileName, false))
                    {
                        using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
                        {
                            foreach (device d in dataContext.devices)
                            {
                                string line = "";
                                line += d.devicename.quoteIfHasComma() + ",";
                                if (d.description != null)
                                {
                                    line += d.description.quoteIfHasComma() + ",";
                                }
                                else
                                {
                                    line += ",";
                                }
                                if (d.location != null)
                                {
                                    line += d.location.quoteIfHasComma() + ",";
                                }
                                else
                                {
                                    line += ",";
                                }
                                line += d.ipaddress + ",";
                                line += d.itccontrolport.ToString() + ",";
                                line += d.itccontrolgpo.ToString() + ",";
                                if (d.attrlinks.Count > 0)
                                {
                                    foreach (attrlink attr in d.attrlinks)
                                    {
                                        line += attr.attr.attrname + ",";
                                    }
                                }
                                if (d.zonelinks.Count > 0)
                                {
                                    foreach (zonelink zone in d.zonelinks)
                                    {
                                        line += zone.zone.zonename + ",";
                                    }
                                }

                                file.WriteLine(line);
                            }
                            file.Flush();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageDetailForm.ShowError(Conductor.Properties.Resources.err_DevicesCouldNotBeExported, ex.Message, new ErrorInfo(ex));
                }
            }

        }

        /// <summary>
        /// Clears the filter, then queries the server in the background; the completion handler
        /// reloads the full list.
        /// </summary>
        private void refreshDeviceStatus()
        {
            filterView.resetFilter();
            requestServerQueryAllDevices();
        }

        /// <summary>
        /// Passes the IP address of every known device to discovery so they are not offered again.
        /// After the dialog closes, the list is reloaded and the application options are saved.
        /// </summary>
        private void discoverDevices()
        {
            using (var form = new DiscoveryForm())
            {
                form.ignoreExistingDevices = true;
                using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
                {
                    foreach (device z in dataContext.devices)
                    {
                        form.devicesToIgnore.Add(z.ipaddress);
                    }
                }

                form.ShowDialog();
                this.filterView.resetFilter();
                loadDeviceList();
                this.updateToolbarStates();
                AppOptions.save();
            }
        }

        /// <summary>
        /// Shows the device-creation wizard for a scanned device list, then reloads the list and
        /// the toolbar state the same way discovery does.
        /// </summary>
        private void spyglassCreateDevicesCommand(ServerInterface.SubnetScanCommand.DeviceList devices)
        {
            using (var form = new CreateDevicesWizardForm())
            {
                form.devices = devices;
                form.ShowDialog(this);
                this.filterView.resetFilter();
                loadDeviceList();
                this.updateToolbarStates();
            }
        }

        private void openURL(String url)
        {
            DialogHelpers.startProcess("http://" + url);
        }

        /// <summary>
        /// The worker is started before the progress dialog is shown, and
        /// completedRequestServerQueryAllDevices ends that progress form when the worker finishes.
        /// </summary>
        private void requestServerQueryAllDevices()
        {
            BackgroundWorker refreshDeviceWorker = new BackgroundWorker();
            refreshDeviceWorker.setupAndRun(new DoWorkEventHandler(this.runRequestServerQueryAllDevices),
                    new RunWorkerCompletedEventHandler(this.completedRequestServerQueryAllDevices),
                    null);
            ProgressForm.showDialog(this);
        }

        /// <summary>
        /// Runs on the worker thread at below-normal priority. It sends an all-devices query to the
        /// server; a non-success result is shown and logged, and an exception is only logged. No
        /// rows are changed here: the reload on completion ends in setGridData, which requests a
        /// status update.
        /// </summary>
        private void runRequestServerQueryAllDevices(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
            ProgressForm.instance.start(Conductor.Properties.Resources.cap_PleaseWait);

            ServerInterface.GetDeviceListCommand cmd = new ServerInterface.GetDeviceListCommand(ServerInterface.GetDeviceListCommand.Criteria.allDevices, true);
            try
            {
                cmd.send();
                if (cmd.result != ServerInterface.APIMessage.ErrorCodes.success)
                {
                    Dialogs.error("The device list could not be refreshed.", cmd.errors);
                    Logger.logError("Error sending server device query", cmd.errors);
                }
            }
            catch (Exception ex)
            {
                Logger.logError("Exception sending server device query", ex);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started the worker, so the grid reload
        /// runs there before the progress form is ended.
        /// </summary>
        private void completedRequestServerQueryAllDevices(object sender, RunWorkerCompletedEventArgs e)
        {
            loadDeviceList();
            ProgressForm.instance.end();
        }
    }
}
