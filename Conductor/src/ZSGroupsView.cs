/*
 * Shows the zone groups from the database in a one-column, read-only grid so the user can pick
 * them for the zone selector, and can save the picked groups as a named favourite. On load it
 * wires the filter bar, fills the grid and sets the favourite button's state. Filter events reload
 * the list through a predicate. Every reload goes through setGridData, which keeps the current
 * sort column and direction and tries to reselect the previously selected group by id. Grid row
 * indexes are used directly as indexes into the bound list, so rows and list entries must stay in
 * the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using Solmevo.Utility;
using Devart.Data.Linq;

namespace Conductor
{
    public partial class ZSGroupsView : Conductor.BaseView, IZoneSelectorView
    {
        /// <summary>
        /// One row per zone group. col_Name is a property because grid data binding reads
        /// properties, while id and groupColour are fields that only this code reads.
        /// </summary>
        internal class GridData
        {
            public String col_Name { get; set; }
            public long id;
            public Color groupColour;
        }

        #region Private Properties

        /// <summary>
        /// Must match the column's Name and DataPropertyName set in the designer, or the width
        /// settings will not apply to that column.
        /// </summary>
        private const String colName = "col_Name";
        /// <summary>
        /// Default width of 150 with fill on; since the grid has one column, it takes the remaining
        /// width.
        /// </summary>
        private Solmevo.Utility.CDataGridView.DataGridColumnWidths columnWidths = new Solmevo.Utility.CDataGridView.DataGridColumnWidths()
        { 
            { colName, new Solmevo.Utility.CDataGridView.DataGridColumnSizeInfo() { width = 150, fill = true, fillProportion = 100 } }
        };

        private Solmevo.Utility.FilterView filterView;
        /// <summary>
        /// The single list bound as the grid's DataSource; setGridData clears and refills it in
        /// place rather than replacing it.
        /// </summary>
        private Solmevo.Utility.SortableBindingList<GridData> data = new Solmevo.Utility.SortableBindingList<GridData>();

        #endregion

        #region Public Methods

        public ZSGroupsView() : base()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);

            toggleInfoViewBttn.Hide();
            showMapsBttn.Hide();
            headingLabel.Text = Conductor.Properties.Resources.cap_SelectByZoneGroups;

            // Turned off before DataSource is set, so the grid shows only the designer column and
            // not one per public property of GridData.
            groupsGrid.AutoGenerateColumns = false;
            groupsGrid.setDefaultColumnWidths(columnWidths);
            groupsGrid.DataSource = data;
            groupsGrid.Zoom(AppOptions.zoomLevel);

            // The filter's events are hooked up later in setupFilters during Load, so filtering
            // does nothing before the view has loaded.
            filterView = Solmevo.Utility.FilterView.addToToolbar(toolbar);
            toolbar.Zoom(AppOptions.zoomLevel);
        }

        /// <summary>
        /// Fails with an error dialog when nothing is selected. Otherwise it returns true as soon
        /// as one selected group has devices; for example, picking groups with 0 and 3 devices
        /// passes on the second.
        /// </summary>
        public bool hasValidSelection()
        {
            if (groupsGrid.SelectedRows.Count < 1)
            {
                Dialogs.error(Conductor.Properties.Resources.err_ZSNeedSelectAtLeastOneZoneGroup);
                return false;
            }

            foreach (DataGridViewRow r in groupsGrid.SelectedRows)
            {
                if (DB.numDevicesInZoneGroup(data[r.Index].id) > 0)
                    return true;
            }
            Dialogs.error(Conductor.Properties.Resources.err_ZSSelectedZoneGroupHasNoDevices);
            return false;
        }

        /// <summary>
        /// Appends one zonegroup destination per selected row and never clears the list, so the
        /// caller decides whether to start with an empty one.
        /// </summary>
        public void getSelectedIds(SelectionList list)
        {
            foreach (DataGridViewRow r in groupsGrid.SelectedRows)
            {
                GridData gd = data[r.Index];
                list.Add(ServerInterface.APIMessage.DestinationType.zonegroup, gd.id);
            }
        }

        /// <summary>
        /// Ids in the list that match no row are ignored. The nested loops cost rows times items.
        /// </summary>
        public void setSelectedIds(SelectionList list, bool addToSelection)
        {
            if (!addToSelection)
                groupsGrid.ClearSelection();

            foreach (SelectionItem si in list)
            {
                foreach (DataGridViewRow r in groupsGrid.Rows)
                {
                    if (data[r.Index].id == si.id)
                    {
                        r.Selected = true;
                    }
                }
            }
        }

        #endregion

        #region Private Handlers

        /// <summary>
        /// Filters are set up before the first load so the handlers exist, and control states are
        /// updated after loading because the reload may change the selection.
        /// </summary>
        private void ZSGroupsView_Load(object sender, EventArgs e)
        {
            setupFilters();
            loadList();
            updateControlStates();
            groupsGrid.Focus();
        }

        /// <summary>
        /// Cancelling a filter reloads the whole table with no predicate.
        /// </summary>
        private void filterView_OnFilterCancelled(object sender, Solmevo.Utility.FilterEventArgs e)
        {
            loadList();
        }

        /// <summary>
        /// Criteria index 0 is the Name heading, the only heading setupFilters supplies.
        /// </summary>
        private void filterView_OnFilterActivated(object sender, Solmevo.Utility.FilterEventArgs e)
        {
            Func<zonegroup, bool> predicate;

            switch (e.criteriaIndex)
            {
                default: predicate = null; break;
                case 0:
                    {
                        if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                        {
                            // Both tests ignore case. With filter text "lob", Contains matches
                            // "Lobby" and "Main Lobby", while StartsWith matches only "Lobby".
                            predicate = x => x.groupname.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1;
                        }
                        else
                        {
                            predicate = x => x.groupname.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase);
                        }
                    }
                    break;
            }

            loadList(predicate);
        }

        private void groupsAddFavBttn_Click(object sender, EventArgs e)
        {
            addAsFavourite();
        }

        /// <summary>
        /// Header cells (RowIndex -1) keep default painting. For data cells it paints the
        /// background, then the colour square, then the content, and sets Handled so the grid does
        /// not paint over it.
        /// </summary>
        private void groupsGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                GridData gd = data[e.RowIndex];

                e.PaintBackground(e.ClipBounds, true);

                // The square's side is the cell height minus 6. In a 24-pixel row it is 18 by 18,
                // placed 4 pixels from the right edge and 2 from the top.
                int width = e.CellBounds.Height - 6;
                int height = width;
                const int rmargin = 4;
                const int tmargin = 2;

                int xpos = e.CellBounds.Left + e.CellBounds.Width - width - rmargin;
                int ypos = e.CellBounds.Top + tmargin;

                if (AppOptions.showZoneGroupColours)
                {
                    // The previous smoothing mode is restored afterwards so anti-aliasing does not
                    // carry over to later painting on the same Graphics.
                    SmoothingMode sm = e.Graphics.SmoothingMode;
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (SolidBrush redBrush = new SolidBrush(gd.groupColour))
                    {
                        const int rectRad = 2;
                        e.Graphics.FillRoundRect(redBrush, xpos, ypos, width, height, rectRad);
                    }
                    e.Graphics.SmoothingMode = sm;
                }

                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
        }

        private void groupsGrid_SelectionChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }

        #endregion

        #region Private Methods

        private GridData makeGridDataItem(zonegroup zg)
        {
            // Color.FromArgb(int) reads the alpha byte from the stored value as well, so a stored
            // colour whose top byte is zero paints a fully transparent square.
            return new GridData { col_Name = zg.groupname, id = zg.id, groupColour = Color.FromArgb(zg.colour) };
        }

        /// <summary>
        /// Loads every zone group. The context is disposed only after setGridData has copied the
        /// rows.
        /// </summary>
        private void loadList()
        {
            using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
            {
                List<GridData> listdata = new List<GridData>();
                foreach (zonegroup z in dataContext.zonegroups)
                {
                    GridData gd = makeGridDataItem(z);
                    listdata.Add(gd);
                }
                setGridData(listdata);
            }
        }

        private void loadList(Func<zonegroup, bool> predicate)
        {
            using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
            {
                // Because predicate is a Func and not an expression, this uses Enumerable.Where.
                // All zone groups are fetched and then filtered in memory.
                var q = dataContext.zonegroups.Where(predicate);
                List<GridData> listdata = new List<GridData>();
                foreach (zonegroup z in q)
                {
                    GridData gd = makeGridDataItem(z);
                    listdata.Add(gd);
                }
                setGridData(listdata);
            }
        }

        /// <summary>
        /// A negative id means "select the first row". An id that matches no row leaves nothing
        /// selected. The first cell is selected as well as the row.
        /// </summary>
        private void selectGridItem(long id)
        {
            groupsGrid.ClearSelection();
            if (id < 0)
            {
                if (data.Count > 0)
                    id = data[0].id;
                else return;
            }

            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].id == id)
                {
                    groupsGrid.Rows[i].Selected = true;
                    groupsGrid.Rows[i].Cells[0].Selected = true;
                    return;
                }
            }
        }

        private void setGridData(IEnumerable<GridData> q)
        {
            // store id of selected item to reselect it after we have rebound the grid
            long selectedItemId = -1;

            // Only the first selected row's id is kept, so a multi-row selection is reduced to one
            // row after the reload.
            if (groupsGrid.SelectedRows.Count > 0)
                selectedItemId = data[groupsGrid.SelectedRows[0].Index].id;

            // sort

            ListSortDirection direction;
            // With no sort order set, the direction falls back to ascending.
            if (groupsGrid.SortOrder == SortOrder.Descending)
                direction = ListSortDirection.Descending;
            else
                direction = ListSortDirection.Ascending;

            DataGridViewColumn column;
            // With no sorted column, sorting uses column 0, the Name column.
            if (groupsGrid.SortedColumn == null)
                column = groupsGrid.Columns[0];
            else
                column = groupsGrid.SortedColumn;

            //bind
            data.Clear();
            foreach (GridData g in q)
            {
                data.Add(g);
            }

            // Re-applies the earlier sort to the refilled list before reselecting, so the
            // reselection finds the row by its new index.
            groupsGrid.Sort(column, direction);

            // attempt to re-select previously selected item
            selectGridItem(selectedItemId);
        }

        private void setupFilters()
        {
            // One heading per column, in column order; the position of each heading is the
            // criteriaIndex that filterView_OnFilterActivated receives.
            String[] filterHeadings = new String[groupsGrid.Columns.Count];
            int i = 0;
            foreach (DataGridViewColumn c in groupsGrid.Columns)
            {
                filterHeadings[i++] = c.HeaderText;
            }
            filterView.setCriteriaItems(filterHeadings);
            filterView.OnFilterActivated += new Solmevo.Utility.FilterView.FilterActivateHandler(filterView_OnFilterActivated);
            filterView.OnFilterCancelled += new Solmevo.Utility.FilterView.CancelFilterHandler(filterView_OnFilterCancelled);
        }

        private void updateControlStates()
        {
            // The favourite button needs at least one selected row.
            groupsAddFavBttn.Enabled = groupsGrid.SelectedRows.Count > 0;
        }

        private void addAsFavourite()
        {
            using (SaveFavouriteForm a = new SaveFavouriteForm())
            {
                if (a.ShowDialog(this) == DialogResult.OK)
                {
                    String favName = a.favouriteName;

                    // An existing favourite with the same name is deleted first, so saving
                    // replaces it. If the delete fails, the save stops and an error is shown.
                    if (DB.zoneSelectorFavouriteExists(favName) == true)
                    {
                        if (DB.deleteZoneSelectorFavourite(favName) == false)
                        {
                            MessageDetailForm.ShowError(Conductor.Properties.Resources.err_FavouriteCouldNotBeDeleted, DB.lastException.Message, new ErrorInfo(DB.lastException));
                            return;
                        }
                    }

                    SelectionList selectionList = new SelectionList();
                    getSelectedIds(selectionList);
                    if (DB.addZoneSelectorFavourite(favName, selectionList) == false)
                    {
                        MessageDetailForm.ShowError(Conductor.Properties.Resources.err_FavouriteCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                        return;
                    }

                    // Runs only after the add succeeds, announcing a change to the Favourites
                    // table.
                    NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Favourites);
                }
            }
        }


        #endregion
    }
}
