/*
 * Runs the public address tab. It lists zones from the database in a sortable, filterable grid,
 * builds tabs of configured announcement buttons, and starts live PA calls from a chosen speaking
 * device. Each call button records a CallType, then either fires the single device menu item or
 * pops up the device menu; that menu item leads to paCall, which reads CallType to target all
 * zones, the grid selection, an advanced selection or zones picked on a map. The grid is bound to
 * the shared data list, so a grid row index is also an index into data. Database and option change
 * notifications rebuild the zone list, button tabs and device menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Solmevo.Utility;
using Devart.Data.PostgreSql.Linq;
using Conductor.Properties;
using ServerInterface;


namespace Conductor
{
    /// <summary>
    /// This class contains the display and logic for the PA tab of the main screen.
    /// </summary>
    public partial class PAView : BaseView, IGlobalImagesUser
    {
        const int GroupGap = 16;
        const int GroupPanelHeight = 24;
        const int ButtonGap = 4;

        /// <summary>
        /// Parallel tables indexed by buttonSizeIndex, the PA button size option. Index 2, for
        /// example, gives 320 by 128 pixel buttons with 18 point text. A width of -1 means the
        /// button is stretched to the tab's client width instead of flowing across the page.
        /// </summary>
        static int[] ButtonWidths = new int[] { 128, 256, 320, -1 };
        static int[] ButtonHeights = new int[] { 48, 64, 128, 64 };
        static float[] ButtonFontSizes = new float[] { 12.0f, 14.0f, 18.0f, 14.0f };

        /// <summary>
        /// Image list for button icons, set by setGlobalImages. loadButtons copies this reference
        /// onto each button when it builds them, so a list set later only shows once the buttons
        /// are rebuilt. buttonSizeIndex and buttonIconsShown are read from options on construction
        /// and again whenever the button table changes.
        /// </summary>
        ImageList buttonImages = null;
        int buttonSizeIndex = 0;
        bool buttonIconsShown = true;

        /// <summary>
        /// Stored in each announcement button's Tag by loadButtons and read back by bellBttnClick
        /// to know which button to execute, whether to ask for confirmation and whether to skip
        /// zone selection.
        /// </summary>
        internal class ButtonActivationInfo
        {
            public long buttonId;
            public long? sequenceId;
            public bool confirm;
            public bool alwaysToAllZones;

            public ButtonActivationInfo(long buttonId, long? seqId, bool confirm, bool toAll)
            {
                this.buttonId = buttonId;
                this.sequenceId = seqId;
                this.confirm = confirm;
                this.alwaysToAllZones = toAll;
            }
        }

        /// <summary>
        /// Records which call button started the current call. The device menu items all share
        /// callMenuItem_Click, which has no link back to the button pressed, so paCall reads this
        /// field to choose the destination.
        /// </summary>
        enum CallType { CallAllZones, CallSelectedZones, CallAdvanced, CallMap }
        CallType callType = CallType.CallAllZones;

        // Grid Columns
        const string colName = "col_Name";
        const string colDescription = "col_Description";
        const string colGroup = "col_Group";

        /// <summary>
        /// Default widths keyed by the designer column names; Name and Group start at 150 pixels
        /// and Description fills the remaining width.
        /// </summary>
        Solmevo.Utility.CDataGridView.DataGridColumnWidths columnWidths = new Solmevo.Utility.CDataGridView.DataGridColumnWidths() {
            { colName,          new Solmevo.Utility.CDataGridView.DataGridColumnSizeInfo() { width=150, fill=false, fillProportion=100} },
            { colGroup,         new Solmevo.Utility.CDataGridView.DataGridColumnSizeInfo() { width=150, fill=false, fillProportion=100} },
            { colDescription,   new Solmevo.Utility.CDataGridView.DataGridColumnSizeInfo() { width=150, fill=true, fillProportion=100} },
        };

        Solmevo.Utility.FilterView filterView;

        /// <summary>
        /// One grid row. Only the col_ properties are shown, because data binding matches each
        /// column's DataPropertyName against properties. The plain fields are not bound and carry
        /// the zone id, group id and group colour for selection and painting. groupid is -1 for a
        /// zone without a group.
        /// </summary>
        internal class ZoneGridData {
            public string col_Name { get; set; }
            public string col_Description { get; set; }
            public string col_Group { get; set; }
            public long id;
            public long groupid;
            public Color groupColour;
        }
        /// <summary>
        /// Bound as the grid's DataSource. setGridData replaces its contents in place rather than
        /// assigning a new list, so the binding stays intact.
        /// </summary>
        SortableBindingList<ZoneGridData> data = new SortableBindingList<ZoneGridData>();

        //====================================================================================================
        // INITIALISATION
        //====================================================================================================

    public PAView()
    {
        InitializeComponent();
            AppTheme.SetThemeFont(this);

        // Automatic columns are off so only the three designer columns appear and the unbound
        // fields of ZoneGridData never become columns.
        paZonesGrid.AutoGenerateColumns = false;
        paZonesGrid.setDefaultColumnWidths(columnWidths);
        paZonesGrid.DataSource = data;          // let the grid and the data share the same object
        
            // load settings
        buttonSizeIndex =   AppOptions.buttonSize(ButtonKind.PA);
        buttonIconsShown =  AppOptions.displayButtonIcon(ButtonKind.PA);

        // setup the static parts of the display.
        headingLabel.Text = Resources.cap_PA;
        iconBox.Image = Resources.pa_icon;

        // register to receive updates from the notification centre
        NotificationCentre.global.OnDatabaseChange += new NotificationCentre.DatabaseChangedEventHandler(global_OnDatabaseChange);
        NotificationCentre.global.OnLocalOptionsChange += new NotificationCentre.LocalOptionsChangedEventHandler(global_OnLocalOptionsChange);

        paZonesGrid.Zoom(AppOptions.zoomLevel);

        // The filter box is created inside the grid's toolbar; its criteria and event handlers are
        // attached later by setupFilters when the view loads.
        filterView = Solmevo.Utility.FilterView.addToToolbar(toolbar);

        toolbar.Zoom(AppOptions.zoomLevel);

        showMapsBttn.Visible = false;

        // localise the display based on user permissions
        DB.getUserRecord(AppOptions.userName, out usergroup group);
        // Without the all-zones permission the Speak To All Zones button is hidden and the two
        // buttons below it move up one slot. The order of the two moves matters: with designer
        // tops of 53, 98 and 143, Advanced first takes 98 from Selected, then Selected takes 53
        // from the hidden All button, leaving no gap.
        if (!group.canpaallzones)
        {
            callAllBttn.Visible = false;
            callAdvancedBttn.Top = callSelectedBttn.Top;
            callSelectedBttn.Top = callAllBttn.Top;
        }
    }

        public void setGlobalImages(ImageList imageList) {
            buttonImages = imageList;
        }

        public void changeToFirstTab()
        {
            pages.SelectedIndex = 0;
        }

        // called after the control has been added to its parent.
        private void PAView_Load(object sender, EventArgs e)
        {
            // createConnectMenuItems runs first because updateControlStates, called last, enables
            // the call buttons from the number of device menu items.
            createConnectMenuItems();
            loadButtons();
            setupFilters();
            loadZoneList();
            paZonesGrid.Focus();
            updateControlStates();
        }

        // Called once the pages control has been moved around enough to definitively work out its width.
        private void layoutBasePanel_Layout(object sender, LayoutEventArgs e)
        {
            // Only size changes of the pages control matter here. Button rows wrap against each
            // tab's width, and the selection label reflows at the new width.
            if (e.AffectedProperty == "Bounds")
            {
                updateButtonLayout();
                resizeSelectionPanel();
            }
        }

        private void showMapsBttn_Click(object sender, EventArgs e)
        {
        }

        //====================================================================================================
        // User Actions
        //====================================================================================================

        private void bellBttnClick(object sender, EventArgs e)
        {
            // The Tag set by loadButtons supplies the button id and flags. A declined confirmation
            // or a cancelled zone selector ends the click with nothing sent.
            var btn = sender as Button;
            var info = (ButtonActivationInfo)btn.Tag;

            if (info.confirm)
            {
                if (!Dialogs.confirm(Resources.dlg_ConfirmAnnouncementActivation))
                    return;
            }

            List<long> zoneIds = null;
            APIMessage.DestinationType dtype = APIMessage.DestinationType.allzones;

            // Unless the button always targets every zone, the user picks zones in
            // ZoneSelectorForm. The destination kind comes from the first entry of the selection.
            // zoneIds stays null for all-zones calls.
            if (! info.alwaysToAllZones)
            {
                using (ZoneSelectorForm f = new ZoneSelectorForm())
                {
                    if (f.ShowDialog(this) != DialogResult.OK)
                        return;

                    SelectionList selectionList = f.selectionList;
                    dtype = selectionList[0].kind;
                    zoneIds = selectionList.toLongList();
                }
            }

            var command = new ExecuteButtonCommand(info.buttonId, dtype, zoneIds);
            APIMessage.ErrorCodes code = command.send();

            if (code != APIMessage.ErrorCodes.OK)
            {
                // On failure the error message names the button by its caption.
                var msg = string.Format(Resources.log_AudioButtonExecuteFailed, btn.Text);
                ErrorHandler.displayError(command, msg);
            }
        }

        private void global_OnDatabaseChange(Object sender, NotificationCentre.DatabaseChangedEventArgs args)
        {
            // tablesChanged is a set of flags and each table is tested on its own, so one
            // notification can reload zones, buttons and devices together. For zones the filter
            // view is reset because the list is then reloaded with no predicate.
            if ((args.tablesChanged & NotificationCentre.DBTable.Zones) == NotificationCentre.DBTable.Zones)
            {
                filterView.resetFilter();
                loadZoneList();
            }
            if ((args.tablesChanged & NotificationCentre.DBTable.Buttons) == NotificationCentre.DBTable.Buttons)
            {
                // Button options are read again so that a size or icon setting change takes effect
                // as the buttons are rebuilt. The layout is redone because new buttons start at
                // the loadButtons default position.
                buttonSizeIndex = AppOptions.buttonSize(ButtonKind.PA);
                buttonIconsShown = AppOptions.displayButtonIcon(ButtonKind.PA);
                loadButtons();
                updateButtonLayout();
                updateControlStates();
            }
            if ((args.tablesChanged & NotificationCentre.DBTable.Devices) == NotificationCentre.DBTable.Devices)
            {
                createConnectMenuItems();
            }
        }

        private void global_OnLocalOptionsChange(Object sender, EventArgs args)
        {
            // Local options hold the PA device list, so the device menu and the enabled states of
            // the call buttons are rebuilt.
            createConnectMenuItems();
            updateControlStates();
        }

        private void callButtonClick(Button buttonPressed)
        {
            // With a single device the call goes straight through its menu item. With several, the
            // menu opens just below the pressed button; the button's location is in buttonPanel
            // coordinates and is converted to screen coordinates for Show. With no items nothing
            // happens, and updateControlStates keeps the buttons disabled in that case.
            int numItems = callDeviceMenuStrip.Items.Count;

            if (numItems == 1 && callDeviceMenuStrip.Items[0] != null)
            {
                callDeviceMenuStrip.Items[0].PerformClick();
            }
            else if (numItems > 1)
            {
                var innerPoint = new System.Drawing.Point(buttonPressed.Location.X, buttonPressed.Location.Y + buttonPressed.Size.Height);
                var outerPoint = this.buttonPanel.PointToScreen(innerPoint);

                callDeviceMenuStrip.Show(outerPoint);
            }
        }

        private void callAllBttn_Click(object sender, EventArgs e)
        {
            callType = CallType.CallAllZones;
            callButtonClick(callAllBttn);
        }

        private void callSelectedBttn_Click(object sender, EventArgs e)
        {
            callType = CallType.CallSelectedZones;
            callButtonClick(callSelectedBttn);
        }

        private void callAdvancedBttn_Click(object sender, EventArgs e)
        {
            callType = CallType.CallAdvanced;
            callButtonClick(callAdvancedBttn);
        }

        private void callWithMapBttn_Click(object sender, EventArgs e)
        {
            callType = CallType.CallMap;
            // The map form returns the zones itself, so this path does not go through the device
            // menu. callType is still set so that paCall keeps the zone ids and destination kind
            // passed in instead of replacing them.
            using (var f = new ViewMapForm(ViewMapForm.HotspotTypes.Zones))
            {
                if (f.ShowMapsForPA(this) == DialogResult.OK)
                {
                    SelectionList selectionList = new SelectionList();
                    f.getSelectedIds(selectionList);
                    if (selectionList.Count < 1)
                    {
                        Dialogs.error(Resources.dlg_NoDevicesDefinedInHotspot);
                    }
                    else
                    {
                        List<long> zoneIds = selectionList.toLongList();
                        APIMessage.DestinationType dtype = selectionList[0].kind;

                        // if no datagrid device is chosen, and just one device
                        // select that device to Paging with.
                        int numItems = callDeviceMenuStrip.Items.Count;

                        // When the map form has no device chosen (-1) and exactly one device is
                        // configured, that device's id is read from its menu item Tag. Otherwise
                        // the map form's choice is passed to paCall.
                        if (f.selectedCallDeviceId == -1 && numItems == 1 && callDeviceMenuStrip.Items[0] != null)
                        {
                            paCall((long)callDeviceMenuStrip.Items[0].Tag, zoneIds, dtype);
                        }
                        else
                        {
                            paCall(f.selectedCallDeviceId, zoneIds, dtype);
                        }
                    }
                }
            }
        }

        private void callMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag holds the device id stored by createConnectMenuItems. The device is looked
            // up again in the current PA device options and must exist and be valid before paCall
            // runs; otherwise an error is shown and no call is made.
            long deviceId = (long)(sender as ToolStripItem).Tag;
            AppOptions.SpeakingDevice dev = AppOptions.paDevices.deviceWithId(deviceId);
            if (dev == null || !dev.isValid)
                Dialogs.error(Resources.err_PADeviceIsInvalid);
            else
                paCall(deviceId);
        }

        private void paZonesGrid_Enter(object sender, EventArgs e)
        {
            updateControlStates();
        }

        private void paZonesGrid_SelectionChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }

        private void filterView_OnFilterCancelled(object sender, Solmevo.Utility.FilterEventArgs e)
        {
            loadZoneList();
        }

        private void filterView_OnFilterActivated(object sender, Solmevo.Utility.FilterEventArgs e)
        {
            // criteriaIndex follows the column order given to setCriteriaItems in setupFilters: 0
            // is Name, 1 is Group, 2 is Description. Any operator other than Contains is treated
            // as a prefix match, and all matching ignores case. For example, the text hall with
            // Contains on Name matches Main Hall, while the prefix match does not.
            Func<zone, bool> exp;
            switch (e.criteriaIndex)
            {
                case 0:
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        exp = x => x.zonename.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1;
                    }
                    else
                    {
                        exp = x => x.zonename.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase);
                    }
                    break;
                case 1:
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        // A zone with no group never matches a group filter; the null check comes
                        // before the string call.
                        exp = x => x.zonegroup != null && x.zonegroup.groupname.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1;
                    }
                    else
                    {
                        exp = x => x.zonegroup != null && x.zonegroup.groupname.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase);
                    }
                    break;
                case 2:
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        // A zone with no description never matches a description filter.
                        exp = x => x.description != null && x.description.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1;
                    }
                    else
                    {
                        exp = x => x.description != null && x.description.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase);
                    }
                    break;
                default:
                    exp = null;
                    break;
            }
            loadZoneList(exp);
        }

        private void zonesGrid_CellPainting(object o, DataGridViewCellPaintingEventArgs e)
        {
            // Only data rows in the Group column are custom painted; header cells have a row index
            // of -1 and are left to the grid.
            if (e.RowIndex >= 0)
            {
                var dataItem = data[e.RowIndex];

                if (paZonesGrid.Columns[colGroup].Index == e.ColumnIndex)
                {
                    // The background is painted first so the swatch sits over the cell colour and
                    // the text is drawn over both. Ungrouped rows return before Handled is set, so
                    // the grid paints the rest of the cell itself.
                    e.PaintBackground(e.ClipBounds, true);

                    if (dataItem.groupid == -1)
                        return;

                    if (AppOptions.showZoneGroupColours)
                    {
                        // paint the group colour.
                        var boxSize = e.CellBounds.Height - 6;
                        // The swatch is a square 6 pixels shorter than the cell, 4 pixels in from
                        // the right edge and 2 down from the top; a 22 pixel high cell gets a 16
                        // pixel square. The previous smoothing mode is restored afterwards so
                        // later cell painting is not anti-aliased.
                        var oldSmoothingMode = e.Graphics.SmoothingMode;
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        using (SolidBrush solidBrush = new SolidBrush(dataItem.groupColour))
                        {
                            e.Graphics.FillRoundRect(solidBrush, e.CellBounds.Left + e.CellBounds.Width - boxSize - 4, e.CellBounds.Top + 2, boxSize, boxSize, 2);
                        }
                        e.Graphics.SmoothingMode = oldSmoothingMode;
                    }

                    e.PaintContent(e.CellBounds);
                    // Setting Handled stops the grid from painting the cell again over the swatch.
                    e.Handled = true;
                }
            }
        }

        private void PAView_Resize(object sender, EventArgs e)
        {
            // A resize changes the label's width and so its wrapping, so the panel height is
            // recalculated.
            resizeSelectionPanel();
        }

        //====================================================================================================
        // Implementation
        //====================================================================================================

        private ZoneGridData makeGridDataItem(zone z)
        {
            // Converts a zone record into a grid row. A zone without a group gets groupid -1,
            // which zonesGrid_CellPainting uses to skip the colour swatch, and its Group text and
            // colour keep their defaults.
            var dataItem = new ZoneGridData();
            dataItem.col_Name = z.zonename;
            dataItem.col_Description = z.description;
            dataItem.id = z.id;

            if (z.zonegroup != null)
            {
                dataItem.groupid = z.zonegroup.id;
                dataItem.col_Group = z.zonegroup.groupname;
                dataItem.groupColour = Color.FromArgb(z.zonegroup.colour);
            }
            else
            {
                dataItem.groupid = -1;
            }
            return dataItem;
        }

        private void loadZoneList()
        {
            // Loads every zone with no filter; setGridData then reapplies the current sort and
            // selection.
            using (conductorDataContext _db = new conductorDataContext(DB.connectionString))
            {
                var list = new List<ZoneGridData>();

                foreach (var z in _db.zones)
                {
                    var dataItem = makeGridDataItem(z);
                        
                    list.Add(dataItem);
                }

                setGridData(list);
            }
        }

        private void loadZoneList(Func<zone, bool> predicate)
        {
            using (conductorDataContext _db = new conductorDataContext(DB.connectionString))
            {
                // predicate is a delegate, so Where here is the in-memory LINQ operator applied to
                // each zone as it is read.
                var rows = _db.zones.Where(predicate);
                var list = new List<ZoneGridData>();

                foreach (var z in rows)
                {
                    var dataItem = makeGridDataItem(z);
                        
                    list.Add(dataItem);
                }

                setGridData(list);
            }
        }

        private void selectGridItem(long id, bool addToSelection)
        {
            // Clears the previous selection unless adding to it. A negative id means nothing was
            // selected before, so the first row is chosen; with an empty list nothing is selected.
            // The matching row is found by data index, which is also its row index, and is
            // scrolled to the top. An id no longer in the list leaves the selection empty.
            if (!addToSelection)
                paZonesGrid.ClearSelection();

            if (id < 0)
            {
                if (data.Count > 0)
                    id = data[0].id;
                else
                    return;
            }

            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].id == id)
                {
                    paZonesGrid.Rows[i].Selected = true;
                    paZonesGrid.Rows[i].Cells[0].Selected = true;
                    paZonesGrid.FirstDisplayedScrollingRowIndex = i;
                    break;
                }
            }
        }

        private void setGridData(IEnumerable<ZoneGridData> q)
        {
            // store the current selected row, if any.
            long idOfSelectedItem;
            // Keeps the user's place across a reload: the selected zone id, sort column and sort
            // direction are remembered, data is refilled, sorted again and the zone reselected by
            // id. Only the first selected row is remembered, so a multi-row selection shrinks to
            // that one zone.
            if (paZonesGrid.SelectedRows.Count > 0)
                idOfSelectedItem = data[paZonesGrid.SelectedRows[0].Index].id;
            else
                idOfSelectedItem = -1;

            // store the current sort direction and column, if any.
            ListSortDirection direction;
            if (paZonesGrid.SortOrder == SortOrder.Descending)
                direction = ListSortDirection.Descending;
            else
                direction = ListSortDirection.Ascending;

            DataGridViewColumn sortColumn;
            // If the grid was never sorted, the first column, Name, is used, ascending.
            if (paZonesGrid.SortedColumn == null)
                sortColumn = paZonesGrid.Columns[0];
            else
                sortColumn = paZonesGrid.SortedColumn;

            // put the new data in
            data.Clear();

            foreach (var rowItem in q)
                data.Add(rowItem);

            // resort and re-select any previous selected rows
            paZonesGrid.Sort(sortColumn, direction);

            // Reselect the original item.
            selectGridItem(idOfSelectedItem, false);
        }

    private void setupFilters()
    {
            // The filter criteria are the column header texts in column order, which is the index
            // order filterView_OnFilterActivated switches on.
            string[] filterOptions = new string[paZonesGrid.Columns.Count];
            int i = 0;
            foreach (DataGridViewColumn c in paZonesGrid.Columns)
                filterOptions[i++] = c.HeaderText;
            filterView.setCriteriaItems(filterOptions);
            filterView.OnFilterActivated += filterView_OnFilterActivated;
            filterView.OnFilterCancelled += filterView_OnFilterCancelled;
        }
    
    private void loadButtons()
    {
        // Rebuilds all button tabs from scratch; clearing the tabs also drops the previous buttons
        // with them.
        pages.TabPages.Clear();

        using (conductorDataContext _db = new conductorDataContext(DB.connectionString))
        {
            string lastCategory = "";
            // Only button records of kind 2 are shown here, in their configured order. A new tab
            // starts whenever an item's category differs from the previous item's, so a category
            // forms a single tab only when its buttons are contiguous in that order.
            var items = _db.buttons.Where(b => b.kind == 2).OrderBy(b=>b.ordering);
            if (items != null)
            {
                TabPage newCategoryTab = null;

                foreach (var item in items)
                {
                    if (lastCategory != item.category)
                    {
                        pages.TabPages.Add(item.category);
                        newCategoryTab = pages.TabPages[pages.TabCount - 1];
                        newCategoryTab.AutoScroll = true;
                        newCategoryTab.BackColor = Color.White;
                        lastCategory = item.category;
                    }

                    Button newButton = new Button();
                    newButton.BackColor = SystemColors.ButtonFace;
                    newButton.Text = item.caption;
                    newButton.Parent = newCategoryTab;
                    // Buttons start at a fixed left edge; updateButtonLayout sets their final
                    // positions once the tab widths are known.
                    newButton.Left = 6;

                    if (ButtonWidths[buttonSizeIndex] > -1)
                    {
                        newButton.Width = ButtonWidths[buttonSizeIndex];
                    }
                    else
                    {
                        // A width of -1 stretches the button across the tab; updateButtonLayout
                        // later trims it to the client width less 12.
                        newButton.Width = newCategoryTab.ClientSize.Width;;
                    }

                    newButton.Height = ButtonHeights[buttonSizeIndex];
                    newButton.Font = new Font(SystemFonts.DialogFont.FontFamily, ButtonFontSizes[buttonSizeIndex]);

                    // An icon is shown only when the record's icon index is zero or more and the
                    // icon option is on.
                    if (item.iconindex > -1 && buttonIconsShown)
                    {
                        newButton.ImageList = buttonImages;
                        newButton.ImageIndex = item.iconindex;
                        newButton.TextImageRelation = TextImageRelation.ImageBeforeText;
                        newButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        newButton.Padding = new Padding(4);
                    }

                    toolTips.SetToolTip(newButton, item.description);

                    newButton.Tag = new ButtonActivationInfo(item.id, item.audiosequenceid, item.confirm, item.alwaysallzones);
                    newButton.Click += new EventHandler(bellBttnClick);
                }
            }
        }
    }


    private void updateButtonLayout()
    {
            // Lays out each tab's buttons left to right, 4 pixels apart, wrapping to new rows.
            // After placing a button it checks whether one more button of the same width would
            // still fit; if not, the next one starts a new row. With 128 pixel buttons on a 400
            // pixel wide tab, buttons go at left 8, 140 and 272; since 272 plus 260 exceeds 400,
            // the fourth starts a row 52 pixels lower.
            foreach (TabPage t in pages.TabPages)
            {
                int top = 8;
                int left = 8;
                t.SuspendLayout();

                // Scrolling back to the first button before placing the rest keeps the positions,
                // which an AutoScroll page measures from its visible area, aligned with the top of
                // the page.
                if (t.Controls.Count > 0)
                    t.ScrollControlIntoView(t.Controls[0]);

                for (int bIndex = 0; bIndex < t.Controls.Count; bIndex++)
                {
                    var ctl = t.Controls[bIndex];
                    if (ctl is Button)
                    {
                        Button nextButton = ctl as Button;

                        nextButton.Top = top;
                        nextButton.Left = left;

                        if (ButtonWidths[buttonSizeIndex] > -1)
                        {
                            if (nextButton.Left + nextButton.Width + 4 + nextButton.Width > t.ClientSize.Width)
                            {
                                top += nextButton.Height + 4;
                                left = 8;
                            }
                            else
                            {
                                left += nextButton.Width + 4;
                            }
                        }
                        else
                        {
                            // Full-width buttons sit one per row, 12 pixels narrower than the
                            // client area.
                            nextButton.Width = t.ClientSize.Width - 12;
                            top += nextButton.Height + 4;
                            left = 8;
                        }
                    }
                }

                t.ResumeLayout(true);
            }
        }

    private void updateControlStates()
    {
        // Every call button needs at least one device in the menu; speaking to selected zones also
        // needs at least one selected grid row.
        int numSelected = paZonesGrid.SelectedRows.Count;
        int numDevicesToCallFrom = callDeviceMenuStrip.Items.Count;
        bool hasDeviceToUse = (numDevicesToCallFrom > 0);
        callAllBttn.Enabled = hasDeviceToUse;
        callSelectedBttn.Enabled = hasDeviceToUse && numSelected > 0;
        callAdvancedBttn.Enabled = hasDeviceToUse;
        callWithMapBttn.Enabled = hasDeviceToUse;
    }

        private void paCall(long sourceId, List<long> Ids = null, APIMessage.DestinationType dtype = APIMessage.DestinationType.allzones)        
    {
        // Reached from a device menu item or from the map button, with sourceId as the speaking
        // device. callType picks the destination: selected zones replace Ids with the grid
        // selection, advanced asks ZoneSelectorForm, the map path keeps the Ids and kind passed
        // in, and all-zones sets the kind to allzones.
        updateControlStates();

        // An empty grid selection returns here without a message, before hasValidZoneSelection is
        // reached.
        if (callType == CallType.CallSelectedZones && paZonesGrid.SelectedRows.Count < 1)
            return;

        if (callType == CallType.CallSelectedZones)
        {
            // hasValidZoneSelection shows its own error when no selected zone has a device.
            if (hasValidZoneSelection())
            {
                Ids = new List<long>();
                getSelectedIds(Ids);
                dtype = APIMessage.DestinationType.selectedzones;
            }
            else
            {
                return;
            }
        }
        else if (callType == CallType.CallAdvanced)
        {
            using (ZoneSelectorForm ZSF = new ZoneSelectorForm())
            {
                // Cancelling the advanced selector abandons the call; otherwise the kind comes
                // from the first selection entry.
                if (ZSF.ShowDialog(this) != DialogResult.OK)
                    return;

                SelectionList selectionList = ZSF.selectionList;
                Ids = selectionList.toLongList();
                dtype = selectionList[0].kind;
            }
        }
        else if (callType != CallType.CallMap)
        {
            dtype = APIMessage.DestinationType.allzones;
        }

            // Calls from this view are always sent at PA priority.
            Priority.Level priority = Priority.Level.PA;

            PACommand PA = new PACommand(sourceId, dtype, Ids, (int)priority);

        // On success the progress form is shown modally for the new session until the user closes
        // it. It is told whether the source device uses the PC microphone, and the control states
        // are refreshed afterwards.
        if (PA.send(true) == APIMessage.ErrorCodes.OK)
        {
            Logger.logInfo(Resources.log_UserStartedPA, AppOptions.userName);

            using (IntercomProgressForm frm = new IntercomProgressForm(AppOptions.paDevices.isUsingPCMic(sourceId)))
            {
                frm.sessionId = PA.sessionId;
                frm.isIntercom = false;
                frm.description = "Public Address";
                frm.ShowDialog(this);
            }

            updateControlStates();
        }
        else
        {
            ErrorHandler.displayError(PA, Resources.log_PACallFailed);
        }
    }

    public bool hasValidZoneSelection()
    {
        // Returns true as soon as one selected zone has at least one device, so selecting a zone
        // with none together with a zone with two devices is accepted. Each failing case shows its
        // own error before returning false.
        if (paZonesGrid.SelectedRows.Count < 1)
        {
            Dialogs.error(Resources.err_ZSNeedSelectAtLeastOneZone);
            return false;
        }

        foreach (DataGridViewRow row in paZonesGrid.SelectedRows)
        {
            if (DB.numDevicesInZone(data[row.Index].id) > 0)
            {
                return true;
            }
        }
        Dialogs.error(Resources.err_ZSSelectedZoneHasNoDevices);
        return false;
    }

    public void getSelectedIds(List<long> list)
    {
        // Appends the ids of the selected rows to the caller's list without clearing it first, in
        // the order of the grid's SelectedRows collection.
        foreach (DataGridViewRow row in paZonesGrid.SelectedRows)
        {
            var dataItem = data[row.Index];
            list.Add(dataItem.id);
        }
    }

    private void paHangup(long sessionId)
    {
        // Asks the server to stop the given session and shows an error if the reply is not OK.
        StopSessionCommand command = new StopSessionCommand(sessionId);
        APIMessage.ErrorCodes code = command.send(true, false, 30000);
        if (code != APIMessage.ErrorCodes.OK)
            Dialogs.error(Resources.err_CannotHangupPA);
    }

        private void createConnectMenuItems()
        {
            // Builds one menu item per configured PA device, labelled with the device name from
            // the database and tagged with its id as a long, which callMenuItem_Click and
            // callWithMapBttn_Click cast back. Single throws unless exactly one device row
            // matches, so a configured device missing from the database gets no menu item.
            callDeviceMenuStrip.Items.Clear();
            using (conductorDataContext _db = new conductorDataContext(DB.connectionString))
            {
                foreach (AppOptions.SpeakingDevice sd in AppOptions.paDevices)
                {
                    try
                    {
                        device d = _db.devices.Single<device>(x => x.id == sd.id);
                        if (d != null)
                        {
                            string text = "Speak using " + d.devicename;
                            ToolStripItem i = callDeviceMenuStrip.Items.Add(text);
                            i.Tag = d.id;
                            i.Click += new EventHandler(callMenuItem_Click);
                        }
                    }
                    catch
                    {
                        // ignore it. don't create the menu item.
                    }
                }
            }
        }

    // manually resize the selection disply container to accommodate the label text that
    // changes dynamically.
    private void resizeSelectionPanel()
    {
        // The label is measured at its current width with unlimited height and word wrapping, and
        // the panel is made 8 pixels taller than the wrapped text; text measuring 45 pixels tall
        // gives a 53 pixel panel.
        var maxSize = new Size(selectedZonesLabel.Size.Width, int.MaxValue);
        var requestedSize = System.Windows.Forms.TextRenderer.MeasureText(selectedZonesLabel.Text, selectedZonesLabel.Font, maxSize, TextFormatFlags.WordBreak);
            var newSize = new Size(leftSelectionPanel.Size.Width, requestedSize.Height + 8);
            leftSelectionPanel.Size = newSize;
        }
    }
}
