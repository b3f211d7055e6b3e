using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Solmevo.Utility;
using System.Drawing;

namespace Conductor {

   public partial class ZonesView : BaseView, HotspotNotificationListener {

      #region local constants

      /// <summary>
      /// These strings must equal both the designer column Names and the ZoneGridData property
      /// names. Column lookup and DataPropertyName binding depend on the match.
      /// </summary>
      private const string colName = "col_Name";
      private const string colDescription = "col_Description";
      private const string colGroup = "col_Group";

      #endregion

      #region data

      CDataGridView.DataGridColumnWidths columnWidths;
      FilterView filterView;
      SortableBindingList<ZoneGridData> data;

      #endregion

      #region constructor

      public ZonesView() {
         // Only Description fills the remaining width; Name and Group keep 150px.
         columnWidths = new CDataGridView.DataGridColumnWidths() { { colName, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = false, fillProportion = 100 } },
                                                                   { colGroup, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = false, fillProportion = 100 } },
                                                                   { colDescription, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = true, fillProportion = 100 } } };
         data = new SortableBindingList<ZoneGridData>();

         InitializeComponent();
         AppTheme.SetThemeFont(this);

         headingLabel.Text = Properties.Resources.cap_Zones;

         // Only the designer columns are shown. The id, groupid and groupColour members are
         // fields, which binding ignores anyway.
         zoneGrid.AutoGenerateColumns = false;
         zoneGrid.setDefaultColumnWidths(columnWidths);
         zoneGrid.DataSource = data;

         zoneGrid.Zoom(AppOptions.zoomLevel);

         filterView = FilterView.addToToolbar(zoneToolbar);
         zoneToolbar.Zoom(AppOptions.zoomLevel);

         // Replaces the base view's click handler, so the map opens with zone hotspots and reports
         // selections back to this view.
         showMapsBttn.RemoveClickEvent();
         showMapsBttn.Click += showMapsBttn_Click;
      }

      /// <summary>
      /// Public method called from another view to select a zone row or just perform warm up actions.
      /// </summary>
      /// <param name="recordId">Record to select. If negative, the first row is selected</param>
      /// <param name="multiselect">for multiselect lists - whether to support that selection mode</param>
      public void selectRecord(long recordId, bool multiselect) {
         // A negative recordId selects the first row, or nothing if the grid is empty. multiselect
         // is not used here.
         selectGridItem(recordId);
         zoneGrid.Focus();
      }

      #endregion

      #region hotspot listener

      public bool hotspotSelected(Object sender, Hotspot selectedHotspot, bool modifierPressed) {
         // Only zone hotspots are handled; other link kinds return false.
         if (selectedHotspot.linkKind == Hotspot.LinkKind.Zone) {
            selectGridItem(selectedHotspot.recordId);
            return true;
         }
         return false;
      }

      #endregion

      /// <summary>
      /// On loading this view, install notification handlers, and load the zone list.
      /// </summary>
      private void ZonesView_Load(object sender, EventArgs e) {
         Conductor.NotificationCentre.global.OnDatabaseChange += new NotificationCentre.DatabaseChangedEventHandler(global_OnDatabaseChange);

         setupFilters();
         // Filters are set up before the first load, so the criteria list already exists when the
         // grid fills.
         loadZoneList();
         updateControlStates();

         zoneGrid.Focus();
      }

      /// <summary>
      /// Update the zone grid in response to various database change notifications
      /// </summary>
      private void global_OnDatabaseChange(object sender, NotificationCentre.DatabaseChangedEventArgs args) {
         // Group changes also reload the list, because group names and colours are shown per zone.
         if ((args.tablesChanged & Conductor.NotificationCentre.DBTable.Zones) != 0 ||
             (args.tablesChanged & Conductor.NotificationCentre.DBTable.ZoneGroups) != 0) {

            loadZoneList();
            updateControlStates();
         }
      }

      #region button handlers

      /// <summary>
      /// Handler for the show maps button - to present a map showing the selected zone.
      /// </summary>
      private void showMapsBttn_Click(object sender, System.EventArgs e) {
         using (ViewMapForm viewMapForm = new ViewMapForm(ViewMapForm.HotspotTypes.Zones)) {
            if (this != null) {
               viewMapForm.hotspotSelectionListener = this;
            }
            viewMapForm.ShowMaps(this);
         }
      }

      /// <summary>
      /// Handler for the add zone button on the toolbar
      /// </summary>
      private void addBttn_Click(object sender, EventArgs e) {
         addZone();
      }

      /// <summary>
      /// Handler for the edit zone button (i.e. the pencil button) on the toolbar
      /// </summary>
      private void editBttn_Click(object sender, EventArgs e) {
         editSelectedZone();
      }

      /// <summary>
      /// Handler for the delete zone button on the toolbar
      /// </summary>
      private void deleteBttn_Click(object sender, EventArgs e) {
         deleteSelectedZone();
      }

      #endregion

      #region filter stuff

      /// <summary>
      /// When a filter is cancelled, reload all zones from the database.
      /// </summary>
      private void filterView_OnFilterCancelled(object sender, FilterEventArgs e) {
         loadZoneList();
      }

      /// <summary>
      /// When a filter is activated, modify the grid with the appropriate filtered list.
      /// </summary>
      private void filterView_OnFilterActivated(object sender, FilterEventArgs e) {
         Func<zone, bool> predicate;
         // Criteria indexes follow the grid column order set up in setupFilters: 0 Name, 1 Group,
         // 2 Description. Reordering the columns changes which field each index filters.
         switch (e.criteriaIndex) {
            case 0:
               if (e.filterOperator == FilterEventArgs.FilterOperator.Contains) {
                  predicate = x => x.zonename.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1;
               }
               else {
                  predicate = x => x.zonename.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase);
               }
               break;
            case 1:
               if (e.filterOperator == FilterEventArgs.FilterOperator.Contains) {
                  // Zones without a group never match a group filter.
                  predicate = x => x.zonegroup != null && x.zonegroup.groupname.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1;
               }
               else {
                  predicate = x => x.zonegroup != null && x.zonegroup.groupname.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase);
               }
               break;
            case 2:
               if (e.filterOperator == FilterEventArgs.FilterOperator.Contains) {
                  predicate = x => x.description != null && x.description.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1;
               }
               else {
                  predicate = x => x.description != null && x.description.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase);
               }
               break;
            default:
               predicate = null;
               break;
         }
         loadZoneList(predicate);
      }

      #endregion

      #region grid handlers

      /// <summary>
      /// If a grid row is double-clicked, start an edit on that item
      /// </summary>
      private void zoneGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
         // Double-clicking a header gives RowIndex -1 and is ignored. PerformClick does nothing
         // while editBttn is disabled.
         if (e.RowIndex > -1) {
            editBttn.PerformClick();
         }
      }

      /// <summary>
      /// For one column, do some magic to show a rounded box containing the group colour.
      /// </summary>
      private void zoneGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
         // e.RowIndex is -1 for the header row, which keeps default painting. data[e.RowIndex]
         // relies on grid rows matching the bound list order.
         if (zoneGrid.Columns[colGroup].Index == e.ColumnIndex && e.RowIndex >= 0) {
            ZoneGridData z = data[e.RowIndex];
            // Ungrouped zones fall through to normal cell painting.
            if (z.groupid == -1) {
               return;
            }

            // Background first, then the swatch, then the content, so the group name is drawn over
            // the swatch and stays visible.
            e.PaintBackground(e.ClipBounds, true);

            if (AppOptions.showZoneGroupColours) {
               // The swatch is a square 6px shorter than the row. For example, a 22px row gives a
               // 16px square, placed 4px from the right edge and 2px from the top.
               int size = e.CellBounds.Height - 6;

               System.Drawing.Drawing2D.SmoothingMode saveSmoothing = e.Graphics.SmoothingMode;
               e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
               using (SolidBrush roleBrush = new SolidBrush(z.groupColour)) {
                  GraphicsAdditions.FillRoundRect(e.Graphics, roleBrush,
                     e.CellBounds.Left + e.CellBounds.Width - size - 4,
                     e.CellBounds.Top + 2,
                     size,
                     size, 2);
               }

               // Restores the caller's smoothing mode, since the Graphics object is shared with
               // the rest of the grid painting.
               e.Graphics.SmoothingMode = saveSmoothing;
            }
            e.PaintContent(e.CellBounds);
            // Stops the grid from painting over the custom drawing.
            e.Handled = true;
         }
      }

      /// <summary>
      /// If the zone grid selection is changed, update the control states to enable or disable controls.
      /// </summary>
      private void zoneGrid_SelectionChanged(object sender, EventArgs e) {
         updateControlStates();
      }

      /// <summary>
      /// Handle some special keystrokes from the grid - for F3 put focus in the filter control;
      /// for F5, reload the grid.
      /// </summary>
      private void zoneGrid_KeyDown(object sender, KeyEventArgs e) {
         if (e.KeyCode.Equals(Keys.F3)) {
            // Keeps F3 from also being handled by the grid.
            e.SuppressKeyPress = true;
            filterView.Focus();
         }
         else if (e.KeyCode.Equals(Keys.F5)) {
            loadZoneList();
         }
      }

      #endregion

      #region misc control handlers

      /// <summary>
      /// Handle the edit groups button to show the edit zone group dialog.
      /// </summary>
      private void editGroupsBttn_Click(object sender, EventArgs e) {
         using (EditZoneGroupsForm editGroupsForm = new EditZoneGroupsForm()) {
            editGroupsForm.ShowDialog(this);
         }

      }


      #endregion

      #region grid and data structure support

      /// <summary>
      /// Utility method to create a grid item from a zone.
      /// </summary>
      private ZoneGridData makeGridDataItem(zone z) {
         ZoneGridData item = new ZoneGridData();
         item.col_Name = z.zonename;
         item.col_Description = z.description;
         item.id = z.id;
         if (z.zonegroup != null) {
            item.groupid = z.zonegroup.id;
            item.col_Group = z.zonegroup.groupname;
            // colour is stored as a packed ARGB int, so its high byte is the alpha.
            item.groupColour = Color.FromArgb(z.zonegroup.colour);
         }
         else {
            // -1 marks "no group". Cell painting checks for it, and it is passed to the edit form
            // as the original group.
            item.groupid = -1;
         }

         return item;
      }

      /// <summary>
      /// Load all zones from the database, and fill the zone grid.
      /// </summary>
      private void loadZoneList() {
         using (conductorDataContext db = new conductorDataContext(DB.connectionString)) {
            List<ZoneGridData> items = new List<ZoneGridData>();

            // makeGridDataItem reads z.zonegroup, so items must be built inside the using block
            // while the data context is still open.
            foreach (zone z in db.zones) {
               ZoneGridData item = makeGridDataItem(z);
               items.Add(item);
            }
            setGridData(items);
         }
      }

      /// <summary>
      /// Load all zones, but filtered by the given predicate, and fill the zone grid.
      /// </summary>
      private void loadZoneList(Func<zone, bool> predicate) {
         using (conductorDataContext db = new conductorDataContext(DB.connectionString)) {
            // predicate is a Func rather than an Expression, so this binds to Enumerable.Where:
            // every zone row is fetched and the test runs in memory.
            var qz = db.zones.Where(predicate);
            List<ZoneGridData> items = new List<ZoneGridData>();

            foreach (zone z in qz) {
               ZoneGridData item = makeGridDataItem(z);
               items.Add(item);
            }
            setGridData(items);
         }
      }

      /// <summary>
      /// Utility method to fill the gridview. Call this one when building a grid from a set of entities
      /// </summary>
      private void setGridData(IEnumerable<ZoneGridData> q) {
         // Selection and sort state are captured before data.Clear(), which empties the grid and
         // loses both. If nothing was selected, -1 makes selectGridItem pick the first row.
         long selectedId = -1;
         if (zoneGrid.SelectedRows.Count > 0) {
            selectedId = data[zoneGrid.SelectedRows[0].Index].id;
         }
         ListSortDirection sortDirection;
         if (zoneGrid.SortOrder == SortOrder.Descending) {
            sortDirection = ListSortDirection.Descending;
         }
         else {
            sortDirection = ListSortDirection.Ascending;
         }
         DataGridViewColumn sortColumn;
         if (zoneGrid.SortedColumn == null) {
            sortColumn = zoneGrid.Columns[0];
         }
         else {
            sortColumn = zoneGrid.SortedColumn;
         }

         data.Clear();
         foreach (ZoneGridData item in q) {
            data.Add(item);
         }
         // Added items arrive in load order, so the previous sort column and direction are
         // reapplied. With no prior sort, the first column ascending is used.
         zoneGrid.Sort(sortColumn, sortDirection);

         // Restores the earlier selection by id rather than by row, since the row index may change
         // after reloading and sorting.
         selectGridItem(selectedId);
      }

      /// <summary>
      /// Sets up the filter tool with the list of items to filter on, taken from the grid headers.
      /// </summary>
      private void setupFilters() {
         // start with the grid headers
         string[] allOptions = new string[zoneGrid.Columns.Count];
         int i = 0;
         foreach (DataGridViewColumn col in zoneGrid.Columns) {
            allOptions[i++] = col.HeaderText;
         }

         filterView.setCriteriaItems(allOptions);
         filterView.OnFilterActivated += filterView_OnFilterActivated;
         filterView.OnFilterCancelled += filterView_OnFilterCancelled;
      }

      /// <summary>
      /// Update the control states - basically, deselecting a grid row should
      /// disable edit and delete functions.
      /// </summary>
      private void updateControlStates() {
         // Edit and delete act on exactly one row; with no selection both are disabled.
         bool oneSelected = zoneGrid.SelectedRows.Count == 1;
         editBttn.Enabled = oneSelected;
         deleteBttn.Enabled = oneSelected;
      }

      /// <summary>
      /// Try to re-select a grid item of the given id, or, if the id is negative,
      /// select the first item in the grid.
      /// </summary>
      private void selectGridItem(long id) {
         zoneGrid.ClearSelection();

         if (id < 0) {
            if (data.Count > 0) {
               id = data[0].id;
            }
            else {
               return;
            }
         }

         for (int i = 0; i < data.Count; i++) {
            if (data[i].id == id) {
               zoneGrid.Rows[i].Selected = true;
               zoneGrid.Rows[i].Cells[0].Selected = true;
               // Scrolls the selected row into view.
               zoneGrid.FirstDisplayedScrollingRowIndex = i;
               break;
            }
         }
         return;
      }

      #endregion

      #region zone manipulation functions

      /// <summary>
      /// Add a zone.
      /// </summary>
      private void addZone() {
         using (EditZoneForm zform = new EditZoneForm()) {
            if (zform.add(this) == DialogResult.OK) {
               string zone = zform.zoneName;
               string description = zform.zoneDescription;
               long groupId = zform.zoneGroupId;
               long newId;
               if (!DB.addZone(zone, description, groupId, zform.devices, out newId)) {
                  DialogHelpers.DBErrorDialogWithDetail(Properties.Resources.err_ZoneCouldNotBeAdded);
               }
               else {
                  loadZoneList();
                  // loadZoneList re-selects the previously selected row, so the new zone is
                  // selected explicitly afterwards.
                  selectGridItem(newId);
                  NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Zones);
               }
               updateControlStates();
            }
         }
      }

      /// <summary>
      /// Edit the selected zone
      /// </summary>
      private void editSelectedZone() {
         if (zoneGrid.SelectedRows.Count != 1) {
            return;
         }
         int index = zoneGrid.SelectedRows[0].Index;
         string originalZone = data[index].col_Name;
         string originalDescription = data[index].col_Description;
         long originalGroupId = data[index].groupid;
         long id = data[index].id;

         using (EditZoneForm zForm = new EditZoneForm()) {
            if (zForm.edit(this, id, originalZone, originalDescription, originalGroupId) == DialogResult.OK) {
               // deviceChanges stays null when the devices were not changed in the form. The
               // Devices notification is raised only when they were.
               List<RecordData> deviceChanges = null;
               if (zForm.changedDevices) {
                  deviceChanges = zForm.devices;
               }
               if (!DB.updateZone(id, zForm.zoneName, zForm.zoneDescription, zForm.zoneGroupId, deviceChanges)) {
                  DialogHelpers.DBErrorDialogWithDetail(Properties.Resources.err_ZoneCouldNotBeUpdated);
               }
               else {
                  loadZoneList();
                  NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Zones);
                  if (zForm.changedDevices) {
                     NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Devices);
                  }
               }
               updateControlStates();
            }
         }
      }

      /// <summary>
      /// Delete the selected zone
      /// </summary>
      private void deleteSelectedZone() {
         if (zoneGrid.SelectedRows.Count != 1) {
            return;
         }
         int index = zoneGrid.SelectedRows[0].Index;
         string zone = data[index].col_Name;

         // Only delete zone if it is not in use
         string serverName;
         // The in-use check comes before the confirmation, so the user is never asked to confirm a
         // delete that will be refused.
         if (DB.isZoneInUse(data[index].id, out serverName)) {
            Dialogs.error(Properties.Resources.err_ZoneInUse, serverName);
            return;
         }

         var doit = Dialogs.confirm(Properties.Resources.dlg_ConfirmDeleteZone, zone);
         if (doit) {
            if (!DB.deleteZone(zone)) {
               DialogHelpers.DBErrorDialogWithDetail(Properties.Resources.err_ZoneCouldNotBeDeleted);
            }
            else {
               loadZoneList();
               NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Zones);
            }
            updateControlStates();
         }
      }

      #endregion

      /// <summary>
      /// Class used to fill the grid - note that the properties end with the same name as 
      /// the appropriate column.
      /// </summary>
      internal class ZoneGridData {
         public String col_Name {
            get;
            set;
         }
         public String col_Description {
            get;
            set;
         }

         public String col_Group {
            get;
            set;
         }
         public long id;
         public long groupid;
         public Color groupColour;
      }
   }
}
