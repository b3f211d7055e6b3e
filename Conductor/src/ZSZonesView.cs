/*
 * Shows the database's zones in a read-only, sortable grid, lets the user filter them by name,
 * group or description, exchanges selected zone ids through a SelectionList, and saves the current
 * selection as a named favourite. On Load the filter criteria and handlers are wired up, the grid
 * is filled and the favourite button state is set. Every fill goes through setGridData, which
 * keeps the current sort column and direction and reselects the previously selected zone. Rows are
 * mapped back to zones with data[row.Index], which relies on the grid's rows following the order
 * of the bound list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using System.Drawing.Drawing2D;

namespace Conductor
{
    public class ZSZonesView : BaseView, IZoneSelectorView
    {
        /// <summary>
        /// One grid row: the col_ properties are bound by DataPropertyName to the matching columns,
        /// while id, groupid (-1 when the zone has no group) and groupColour are read by selection
        /// code and cell painting.
        /// </summary>
        internal class ZoneGridData
        {
            public long id;
            public long groupid;
            public Color groupColour;
            public string col_Name { get; set; }
            public string col_Description { get; set; }
            public string col_Group { get; set; }

        }

        /// <summary>
        /// These strings equal the designer column Names, so they serve both as keys into
        /// columnWidths and for looking up the Group column while painting.
        /// </summary>
        private const string colName = "col_Name";
        private const string colDescription = "col_Description";
        private const string colGroup = "col_Group";

        /// <summary>
        /// All three columns start at 150 pixels, but only Description fills the remaining width.
        /// </summary>
        private CDataGridView.DataGridColumnWidths columnWidths = new CDataGridView.DataGridColumnWidths()
            {
                { colName, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = false, fillProportion = 100 } },
                { colGroup, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = false, fillProportion = 100 } },
                { colDescription, new CDataGridView.DataGridColumnSizeInfo { width = 150, fill = true, fillProportion = 100 } }
            };

        private FilterView filterView;

        /// <summary>
        /// The grid's DataSource; setGridData clears and refills it in place, so the grid stays
        /// bound to the same list.
        /// </summary>
        SortableBindingList<ZoneGridData> data = new SortableBindingList<ZoneGridData>();

        private System.ComponentModel.IContainer components;
        private CDataGridView zonesGrid;
        private CToolStrip toolbar;
        private ToolStripButton zonesAddFavBttn;
        private DataGridViewTextBoxColumn col_Name;
        private DataGridViewTextBoxColumn col_Group;
        private DataGridViewTextBoxColumn col_Description;
        private ToolStripSeparator toolStripSeparator1;

        public ZSZonesView()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            toggleInfoViewBttn.Hide();
            showMapsBttn.Hide();

            headingLabel.Text = Properties.Resources.cap_SelectByZones;
            
            // Without this the grid would add columns for every public property of ZoneGridData
            // besides the three designer columns.
            zonesGrid.AutoGenerateColumns = false;
            zonesGrid.setDefaultColumnWidths(columnWidths);

            zonesGrid.DataSource = data;

            zonesGrid.Zoom( AppOptions.zoomLevel );

            filterView = FilterView.addToToolbar(toolbar);
            toolbar.Zoom( AppOptions.zoomLevel );


        }

        /// <summary>
        /// Succeeds as soon as one selected zone has devices, e.g. with two zones selected holding
        /// 0 and 3 devices it returns true on the second; an empty selection and an all-empty
        /// selection each show their own error.
        /// </summary>
        public bool hasValidSelection()
        {
            if (zonesGrid.SelectedRows.Count < 1)
            {
                Dialogs.error(Properties.Resources.err_ZSNeedSelectAtLeastOneZone);
                return false;
            }

            // Need at least one device to be selected.

            foreach (DataGridViewRow selectedRow in zonesGrid.SelectedRows)
            {
                if (DB.numDevicesInZone(data[selectedRow.Index].id) > 0)
                {
                    return true;
                }
            }

            Dialogs.error(Properties.Resources.err_ZSSelectedZoneHasNoDevices);
            return false;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, adding one Zone destination per
        /// selected row in SelectedRows order.
        /// </summary>
        public void getSelectedIds(SelectionList list)
        {
            foreach (DataGridViewRow selectedRow in zonesGrid.SelectedRows)
            {
                ZoneGridData z = data[selectedRow.Index];

                list.Add(ServerInterface.APIMessage.DestinationType.Zone, z.id);
            }
        }

        /// <summary>
        /// Each item is compared with every row, so ids not present in the grid (for example
        /// filtered out) are skipped and an id shown twice selects both rows.
        /// </summary>
        public void setSelectedIds(SelectionList list, bool addToSelection)
        {
            if (!addToSelection)
            {
                zonesGrid.ClearSelection();
            }

            foreach (SelectionItem item in list)
            {
                foreach (DataGridViewRow selectedRow in zonesGrid.Rows)
                {
                    if (data[selectedRow.Index].id == item.id)
                    {
                        selectedRow.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when no row carries the id.
        /// </summary>
        public void scrollItemIntoView(long selectedId)
        {
            foreach (DataGridViewRow selectedRow in zonesGrid.Rows)
            {
                if (data[selectedRow.Index].id == selectedId)
                {
                    zonesGrid.FirstDisplayedScrollingRowIndex = selectedRow.Index;
                    return;
                }
            }

        }

        // Event Handlers

        private void ZSZonesView_Load(object sender, EventArgs e)
        {
            // setupFilters reads the column header texts, so it runs after InitializeComponent has
            // built the columns and before the first load.
            setupFilters();
            loadZoneList();
            updateControlStates();
            zonesGrid.Focus();
        }

        private void zonesAddFavBttn_Click(object sender, EventArgs e)
        {
            addAsFavourite();
        }

        private void filterView_OnFilterCancelled(object sender, FilterEventArgs e)
        {
            // Cancelling the filter reloads every zone.
            loadZoneList();
        }

        private void filterView_OnFilterActivated(object sender, FilterEventArgs e)
        {
            // The criteria index follows the column order given to the filter in setupFilters: 0
            // Name, 1 Group, 2 Description. Contains matches anywhere and the other operator
            // matches the start, both ignoring case in the current culture; a zone without a group
            // or description never matches those criteria.
            Func<zone, bool> f;
            switch(e.criteriaIndex)
            {
                case 0: // Name
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        f = x => x.zonename.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1;
                    }
                    else
                    {
                        f = x => x.zonename.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase);
                    }
                    break;
                case 1: // Group
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        f = x => (x.zonegroup != null && x.zonegroup.groupname.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1);
                    }
                    else
                    {
                        f = x => (x.zonegroup != null && x.zonegroup.groupname.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase));
                    }
                    break;
                case 2: // Description
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        f = x => (x.description != null && x.description.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1);
                    }
                    else
                    {
                        f = x => (x.description != null && x.description.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase));
                    }
                    break;
                default:
                    f = null;
                    break;
            }

            loadZoneList(f);
        }

        /// <summary>
        /// Only data rows of the Group column get custom painting; header rows have RowIndex -1.
        /// </summary>
        private void zonesGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >=0)
            {
                // Fetch the same row object for the grid's data
                var g = data[e.RowIndex];

                if (zonesGrid.Columns[colGroup].Index == e.ColumnIndex)
                {
                    e.PaintBackground(e.ClipBounds, true);

                    // Returning before Handled is set leaves the rest of this ungrouped cell to
                    // the grid's normal painting.
                    if (g.groupid == -1) return;

                    if (AppOptions.showZoneGroupColours)
                    {
                        // Draw group heading
                        int r = e.CellBounds.Height - 6;

                        // The previous smoothing mode is restored afterwards so antialiasing only
                        // applies to the swatch.
                        System.Drawing.Drawing2D.SmoothingMode old = e.Graphics.SmoothingMode;
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        using (SolidBrush b = new SolidBrush(g.groupColour))
                        {
                            e.Graphics.FillRoundRect(b, e.CellBounds.Left + e.CellBounds.Width - r - 4, e.CellBounds.Top + 2, r, r, 2);
                        }
                        e.Graphics.SmoothingMode = old;
                    }

                    // The text is painted after the swatch, and Handled stops the grid from
                    // painting the cell again over it.
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }


            }
        }

        private void zonesGrid_SelectionChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }


        /// <summary>
        /// The group colour is stored as an ARGB integer and converted with Color.FromArgb.
        /// </summary>
        private ZoneGridData makeGridDataItem( zone z)
        {
            ZoneGridData item = new ZoneGridData();
            item.col_Name = z.zonename;
            item.col_Description = z.description;
            item.id = z.id;

            if (z.zonegroup != null)
            {
                item.groupid = z.zonegroup.id;
                item.col_Group = z.zonegroup.groupname;
                item.groupColour = Color.FromArgb(z.zonegroup.colour);
            }
            else
            {
                // The painter checks this value to skip the colour swatch.
                item.groupid = -1; // No group label
            }

            return item;
        }


        // Data access methods.

        private void loadZoneList()
        {
            // A data context is created per load and disposed afterwards; zone values are copied
            // into ZoneGridData first so the grid holds no entities.
            using (conductorDataContext conductor = new conductorDataContext(DB.connectionString))
            {
                List<ZoneGridData> l = new List<ZoneGridData>();

                foreach (zone z in conductor.zones)
                {
                    ZoneGridData item = makeGridDataItem(z);
                    l.Add(item);
                }

                setGridData(l);
            }
        }

        private void loadZoneList(Func<zone,bool> predicate)
        {
            using (conductorDataContext conductor = new conductorDataContext(DB.connectionString))
            {
                // Because the predicate is a Func rather than an expression, this Where filters in
                // memory over the enumerated zones instead of in the query sent to the database.
                var r = conductor.zones.Where(predicate);

                List<ZoneGridData> l = new List<ZoneGridData>();

                foreach (zone z in r)
                {
                    ZoneGridData item = makeGridDataItem(z);
                    l.Add(item);
                }

                setGridData(l);
            }
        }

        /// <summary>
        /// A negative id selects the first row; otherwise only the first row with that id is
        /// selected, and nothing stays selected if it is absent.
        /// </summary>
        private void selectGridItem(long id)
        {
            // Unselect everything first
            zonesGrid.ClearSelection();

            if (id < 0)
            {
                // No id. Choose the first item in the datasource
                if (data.Count > 0)
                {
                    id = data[0].id;
                }
                else
                {
                    return;
                }
            }

            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].id == id)
                {
                    zonesGrid.Rows[i].Selected = true;
                    zonesGrid.Rows[i].Cells[0].Selected = true;
                    break;
                }
            }
        }


        /// <summary>
        /// Example: with Group sorted descending and zone 7 selected, a new filter result is
        /// resorted by Group descending and zone 7 reselected, or the first row if it is gone. With
        /// no sort yet, the first column (Name) is used ascending.
        /// </summary>
        private void setGridData(IEnumerable<ZoneGridData> q)
        {
            long last_selected_id = -1;

            if (zonesGrid.SelectedRows.Count > 0)
            {
                // The id has to be read before data is cleared, as the row index means nothing
                // afterwards.
                last_selected_id = data[zonesGrid.SelectedRows[0].Index].id;
            }

            ListSortDirection listSortDirection;
            DataGridViewColumn sortColumn;

            // Ascending is used both for ascending and for an unsorted grid.
            if (zonesGrid.SortOrder == SortOrder.Descending) 
            {
                listSortDirection = ListSortDirection.Descending;
            }
            else 
            {
                listSortDirection = ListSortDirection.Ascending;
            }

            if (zonesGrid.SortedColumn == null)
            {
                sortColumn = zonesGrid.Columns[0];
            }
            else
            {
                sortColumn = zonesGrid.SortedColumn;
            }

            // Out with the old
            data.Clear();

            // In with the new
            foreach (ZoneGridData grid_data in q)
            {
                data.Add(grid_data);
            }

            // Re-sorting is needed because the new items are added in database order.
            zonesGrid.Sort(sortColumn, listSortDirection);

            selectGridItem(last_selected_id);
        }

        private void setupFilters()
        {
            // Header texts are passed in column order, which fixes the criteria indexes used by
            // filterView_OnFilterActivated.
            string[] fieldNames = new string[zonesGrid.Columns.Count];

            int index = 0;
            
            foreach (DataGridViewColumn column in zonesGrid.Columns)
            {
                fieldNames[index++] = column.HeaderText;
            }

            filterView.setCriteriaItems(fieldNames);
            filterView.OnFilterActivated += new FilterView.FilterActivateHandler(filterView_OnFilterActivated);
            filterView.OnFilterCancelled += new FilterView.CancelFilterHandler(filterView_OnFilterCancelled);
        }

        private void updateControlStates()
        {
            // A favourite needs at least one selected zone.
            zonesAddFavBttn.Enabled = zonesGrid.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Saving under an existing name first deletes the old favourite, so the save overwrites
        /// it; a failed delete or add shows the stored database exception and stops. Only after a
        /// successful add are listeners told that the Favourites table changed.
        /// </summary>
        private void addAsFavourite()
        {
            using (SaveFavouriteForm saveForm = new SaveFavouriteForm())
            {
                if (saveForm.ShowDialog(this) == DialogResult.OK)
                {
                    string name = saveForm.favouriteName;

                    if (DB.zoneSelectorFavouriteExists(name))
                    {
                        if (!DB.deleteZoneSelectorFavourite(name))
                        {
                            MessageDetailForm.ShowError(Properties.Resources.err_FavouriteCouldNotBeDeleted,
                                DB.lastException.Message, new ErrorInfo(DB.lastException));
                            return;
                        }
                    }
                    SelectionList list = new SelectionList();

                    getSelectedIds(list);

                    if (!DB.addZoneSelectorFavourite(name, list)) 
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_FavouriteCouldNotBeAdded,
                            DB.lastException.Message, new ErrorInfo(DB.lastException));
                        return;
                    }

                    NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Favourites);
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base class disposes the rest.
        /// </summary>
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
        /// Designer layout: the column Names set here must stay equal to the colName, colGroup and
        /// colDescription constants, and the column order fixes the filter criteria indexes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zonesGrid = new CDataGridView(this.components);
            this.col_Name = new DataGridViewTextBoxColumn();
            this.col_Group = new DataGridViewTextBoxColumn();
            this.col_Description = new DataGridViewTextBoxColumn();
            this.toolbar = new CToolStrip(this.components);
            this.zonesAddFavBttn = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zonesGrid)).BeginInit();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new Point(51, 15);
            // 
            // iconBox
            // 
            this.iconBox.Image = Properties.Resources.zones_icon;
            // 
            // zonesGrid
            // 
            this.zonesGrid.AllowUserToAddRows = false;
            this.zonesGrid.AllowUserToDeleteRows = false;
            this.zonesGrid.AllowUserToResizeRows = false;
            this.zonesGrid.BackgroundColor = SystemColors.Window;
            this.zonesGrid.BorderStyle = BorderStyle.None;
            this.zonesGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zonesGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.col_Name,
            this.col_Group,
            this.col_Description});
            this.zonesGrid.Dock = DockStyle.Fill;
            this.zonesGrid.Font = new Font("Segoe UI", 9F);
            this.zonesGrid.Location = new Point(0, 53);
            this.zonesGrid.Name = "zonesGrid";
            this.zonesGrid.ReadOnly = true;
            this.zonesGrid.RowHeadersVisible = false;
            this.zonesGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.zonesGrid.Size = new Size(687, 451);
            this.zonesGrid.StoresColumnWidths = false;
            this.zonesGrid.TabIndex = 0;
            this.zonesGrid.CellPainting += new DataGridViewCellPaintingEventHandler(this.zonesGrid_CellPainting);
            this.zonesGrid.SelectionChanged += new EventHandler(this.zonesGrid_SelectionChanged);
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
            this.col_Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col_Description.DataPropertyName = "col_Description";
            this.col_Description.HeaderText = "Description";
            this.col_Description.Name = "col_Description";
            this.col_Description.ReadOnly = true;
            // 
            // toolbar
            // 
            this.toolbar.AutoSize = false;
            this.toolbar.BackColor = SystemColors.Window;
            this.toolbar.Dock = DockStyle.Bottom;
            this.toolbar.GripStyle = ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new ToolStripItem[] {
            this.zonesAddFavBttn,
            this.toolStripSeparator1});
            this.toolbar.Location = new Point(0, 504);
            this.toolbar.Name = "toolbar";
            this.toolbar.Padding = new Padding(0, 2, 1, 0);
            this.toolbar.RenderMode = ToolStripRenderMode.System;
            this.toolbar.Size = new Size(687, 29);
            this.toolbar.TabIndex = 14;
            this.toolbar.Text = "toolStrip1";
            // 
            // zonesAddFavBttn
            // 
            this.zonesAddFavBttn.AutoSize = false;
            this.zonesAddFavBttn.Image = Properties.Resources.emblem_favorite16;
            this.zonesAddFavBttn.ImageTransparentColor = Color.Magenta;
            this.zonesAddFavBttn.Name = "zonesAddFavBttn";
            this.zonesAddFavBttn.Size = new Size(101, 20);
            this.zonesAddFavBttn.Text = "Add Favourite";
            this.zonesAddFavBttn.Click += new EventHandler(this.zonesAddFavBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 27);
            // 
            // ZSZonesView
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.zonesGrid);
            this.Controls.Add(this.toolbar);
            this.Name = "ZSZonesView";
            this.Load += new EventHandler(this.ZSZonesView_Load);
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.zonesGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zonesGrid)).EndInit();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
