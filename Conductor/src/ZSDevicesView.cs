/*
 * Zone-selector page that picks individual devices from a read-only grid bound to a sortable list
 * of GridData rows, one per device in the database. On Load it fills the filter criteria from the
 * column headers, loads all devices and updates the favourite button. Filter events reload the
 * list with or without a predicate, and every reload goes through setGridData, which keeps the
 * current sort and the first selected device across the refresh. Selected rows become device-type
 * destinations, which can be saved as a named favourite or restored by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;
using ServerInterface;

namespace Conductor
{
    public class ZSDevicesView : BaseView, IZoneSelectorView
    {
        /// <summary>
        /// These names serve as column names, DataPropertyName values and columnWidths keys, so
        /// they must match the GridData property names.
        /// </summary>
        private const string colName = "col_Name";
        private const string colDescription = "col_Description";
        private const string colLocation = "col_Location";

        private Solmevo.Utility.CDataGridView.DataGridColumnWidths columnWidths;
        private FilterView filterView;
        /// <summary>
        /// The code reads a row's device through data[row.Index], so grid row positions and list
        /// positions are taken to line up, including after sorting.
        /// </summary>
        private SortableBindingList<GridData> data;

        private System.ComponentModel.IContainer components;
        private Solmevo.Utility.CDataGridView grid;
        private CToolStrip toolbar;
        private System.Windows.Forms.ToolStripButton addFavBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Location;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Description;

        public ZSDevicesView()
        {
            columnWidths = new Solmevo.Utility.CDataGridView.DataGridColumnWidths();
            columnWidths.Add(colName, new Solmevo.Utility.CDataGridView.DataGridColumnSizeInfo
            {
                width = 150,
                fill = false,
                fillProportion = 100,
            });
            columnWidths.Add(colLocation, new Solmevo.Utility.CDataGridView.DataGridColumnSizeInfo
            {
                width = 150,
                fill = false,
                fillProportion = 100,
            });
            // Description is the only fill column, so it takes the width left over by the two
            // fixed 150-pixel columns.
            columnWidths.Add(colDescription, new Solmevo.Utility.CDataGridView.DataGridColumnSizeInfo
            {
                width = 150,
                fill = true,
                fillProportion = 100,
            });


            // Created before InitializeComponent and bound right after it, so the grid has its
            // source before the Load handler fills it.
            data = new SortableBindingList<GridData>();

            InitializeComponent();
            AppTheme.SetThemeFont(this);

            toggleInfoViewBttn.Hide();
            showMapsBttn.Hide();
            headingLabel.Text = Conductor.Properties.Resources.cap_SelectByDevices;

            grid.AutoGenerateColumns = false;
            grid.setDefaultColumnWidths(columnWidths);
            grid.DataSource = data;

            grid.Zoom(AppOptions.zoomLevel);

            // Only places the filter control on the bottom toolbar; its criteria and handlers are
            // set up on Load in setupFilters.
            filterView = FilterView.addToToolbar(toolbar);

            toolbar.Zoom(AppOptions.zoomLevel);
        }

        public bool hasValidSelection()
        {
            // With full-row selection, SelectedRows counts the chosen devices; none selected shows
            // an error.
            if (grid.SelectedRows.Count < 1)
            {
                Dialogs.error(Conductor.Properties.Resources.err_ZSNeedSelectAtLeastOneDevice);
                return false;
            }

            return true;
        }

        public void getSelectedIds(SelectionList list)
        {
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                // Each selected row is mapped back to its device id through its index in the bound
                // list.
                GridData gd = data[row.Index];

                list.Add(APIMessage.DestinationType.DestTypeDevice, gd.id);
            }
        }

        public void setSelectedIds(SelectionList list, bool addToSelection)
        {
            // Without addToSelection the existing selection is cleared first; with it, matching
            // rows are added to what is already selected.
            if (!addToSelection)
            {
                grid.ClearSelection();
            }

            // Every saved id is compared with every row, so the cost is ids times rows; ids not in
            // the current list, such as devices filtered out, are skipped silently.
            foreach (SelectionItem i in list)
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (data[row.Index].id == i.id)
                    {
                        row.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Scrolls so the first row with the given id is at the top; nothing happens if no shown
        /// row has that id.
        /// </summary>
        public void scrollItemIntoView(long selectedId)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (data[row.Index].id == selectedId)
                {
                    grid.FirstDisplayedScrollingRowIndex = row.Index;
                    return;
                }
            }
        }

        private void ZSDevicesView_Load(object sender, EventArgs e)
        {
            setupFilters();
            loadDeviceList();
            updateControlStates();
            grid.Focus();
        }

        private void devicesAddFavBttn_Click(object sender, EventArgs e)
        {
            addAsFavourite();
        }

        private void filterView_OnFilterCancelled(object sender, FilterEventArgs e)
        {
            loadDeviceList();
        }

        private void filterView_OnFilterActivated(object sender, FilterEventArgs e)
        {
            Func<device, bool> predicate;
            // The criteria index follows the column order given to setCriteriaItems: 0 is Name, 1
            // Location, 2 Description.
            switch (e.criteriaIndex)
            {
                case 0:
                    // Contains matches anywhere in the text and any other operator matches only
                    // the start, both ignoring case; e.g. "lob" with Contains matches "Lobby" and
                    // "Hall lobby", with the other operator only "Lobby".
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        predicate = x => { return (x.devicename.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1); };
                    }
                    else
                    {
                        predicate = x => { return x.devicename.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase); };
                    }
                    break;

                case 1:
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        // Devices with a null location or description simply do not match.
                        predicate = x => { return (x.location != null && x.location.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1); };
                    }
                    else
                    {
                        predicate = x => { return (x.location != null && x.location.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase)); };
                    }
                    break;

                case 2:
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                    {
                        predicate = x => { return (x.description != null && x.description.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1); };
                    }
                    else
                    {
                        predicate = x => { return (x.description != null && x.description.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase)); };
                    }
                    break;

                default:
                    predicate = null;
                    break;
            }

            loadDeviceList(predicate);
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }

        //---------------
        // Methods
        //---------------
        private GridData makeGridDataItem(device z)
        {
            // Copies the three shown fields plus the id used to map rows back to devices.
            return new GridData
            {
                col_Name = z.devicename,
                col_Description = z.description,
                id = z.id,

                col_Location = z.location
            };
        }

        /// <summary>
        /// Reads every device; the context is disposed only after setGridData has copied the rows
        /// into the bound list.
        /// </summary>
        private void loadDeviceList()
        {
            using (conductorDataContext db = new conductorDataContext(DB.connectionString))
            {
                List<GridData> items = new List<GridData>();

                foreach (device z in db.devices)
                {
                    GridData gd = makeGridDataItem(z);
                    items.Add(gd);
                }

                setGridData(items);
            }
        }

        private void loadDeviceList(Func<device, bool> predicate)
        {
            using (conductorDataContext db = new conductorDataContext(DB.connectionString))
            {
                // The predicate is a Func rather than an expression, so every device row is
                // fetched and filtered in memory, not in the database query.
                var q = db.devices.Where(predicate);

                List<GridData> items = new List<GridData>();

                foreach (device z in q)
                {
                    GridData gd = makeGridDataItem(z);
                    items.Add(gd);
                }

                setGridData(items);
            }
        }

        /// <summary>
        /// Selects the row whose device has the given id, or the first row when id is negative; an
        /// id not in the list leaves nothing selected.
        /// </summary>
        private void selectGridItem(long id)
        {
            // Clear selection first
            grid.ClearSelection();

            // Select item
            if (id < 0)
            {
                // If no item is given then select the
                // first item in the grid (if items exist)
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
                    grid.Rows[i].Selected = true;
                    grid.Rows[i].Cells[0].Selected = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Replaces the rows while keeping the user's view: it saves the first selected id and the
        /// sort column and direction, refills the list, re-sorts and reselects.
        /// </summary>
        private void setGridData(IEnumerable<GridData> q)
        {
            // Save the selection id
            long selectedsoundId = -1;
            if (grid.SelectedRows.Count > 0)
            {
                // Only the first selected row survives a reload; if its device is gone nothing is
                // selected, and with no prior selection the first row gets selected.
                selectedsoundId = data[grid.SelectedRows[0].Index].id;
            }

            // Save the sort order
            ListSortDirection sortOrder;
            if (grid.SortOrder == SortOrder.Descending)
            {
                sortOrder = ListSortDirection.Descending;
            }
            else
            {
                sortOrder = ListSortDirection.Ascending;
            }

            DataGridViewColumn sortedColumn;
            if (grid.SortedColumn == null)
            {
                // With no sort yet, column 0 (Name) ascending is used, so every reload leaves the
                // grid sorted.
                sortedColumn = grid.Columns[0];
            }
            else
            {
                sortedColumn = grid.SortedColumn;
            }

            // Reload resultset
            data.Clear();

            // Add the rows to the datasource
            foreach (GridData gd in q)
            {
                data.Add(gd);
            }

            // Restore result ordering 
            grid.Sort(sortedColumn, sortOrder);

            // Select original item again
            selectGridItem(selectedsoundId);
        }

        private void setupFilters()
        {
            // Criteria labels are the column headers in column order, which fixes the indexes
            // handled in filterView_OnFilterActivated.
            string[] items = new string[grid.Columns.Count];
            int i = 0;

            foreach (DataGridViewColumn col in grid.Columns)
            {
                items[i++] = col.HeaderText;
            }

            filterView.setCriteriaItems(items);
            filterView.OnFilterActivated += new FilterView.FilterActivateHandler(filterView_OnFilterActivated);
            filterView.OnFilterCancelled += new FilterView.CancelFilterHandler(filterView_OnFilterCancelled);
        }

        private void updateControlStates()
        {
            // The favourite button is enabled only while at least one row is selected.
            addFavBttn.Enabled = (grid.SelectedRows.Count > 0);
        }

        private void addAsFavourite()
        {
            using (SaveFavouriteForm saveForm = new SaveFavouriteForm())
            {
                if (saveForm.ShowDialog(this) == DialogResult.OK)
                {
                    string name = saveForm.favouriteName;

                    // An existing favourite with this name is deleted first so the new one
                    // replaces it; a failed delete stops before adding.
                    if ((DB.zoneSelectorFavouriteExists(name) == true) &&
                        (DB.deleteZoneSelectorFavourite(name) == false))
                    {
                        MessageDetailForm.ShowError(Conductor.Properties.Resources.err_FavouriteCouldNotBeDeleted, DB.lastException.Message, new ErrorInfo(DB.lastException));
                        return;
                    }

                    SelectionList list = new SelectionList();

                    getSelectedIds(list);

                    if (DB.addZoneSelectorFavourite(name, list) == false)
                    {
                        MessageDetailForm.ShowError(Conductor.Properties.Resources.err_FavouriteCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                        return;
                    }

                    NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Favourites);
                }
            }
        }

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
            this.grid = new Solmevo.Utility.CDataGridView(this.components);
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolbar = new CToolStrip(this.components);
            this.addFavBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new System.Drawing.Point(51, 15);
            // 
            // iconBox
            // 
            this.iconBox.Image = Conductor.Properties.Resources.zones_icon;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Name,
            this.col_Location,
            this.col_Description});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grid.Location = new System.Drawing.Point(0, 53);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(687, 451);
            this.grid.StoresColumnWidths = false;
            this.grid.TabIndex = 0;
            this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            // 
            // col_Name
            // 
            this.col_Name.DataPropertyName = colName;
            this.col_Name.HeaderText = "Name";
            this.col_Name.Name = colName;
            this.col_Name.ReadOnly = true;
            this.col_Name.Width = 150;
            // 
            // col_Location
            // 
            this.col_Location.DataPropertyName = colLocation;
            this.col_Location.HeaderText = "Location";
            this.col_Location.Name = colLocation;
            this.col_Location.ReadOnly = true;
            // 
            // col_Description
            // 
            this.col_Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Description.DataPropertyName = colDescription;
            this.col_Description.HeaderText = "Description";
            this.col_Description.Name = colDescription;
            this.col_Description.ReadOnly = true;
            // 
            // toolbar
            // 
            this.toolbar.AutoSize = false;
            this.toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFavBttn,
            this.toolStripSeparator1});
            this.toolbar.Location = new System.Drawing.Point(0, 504);
            this.toolbar.Name = "toolbar";
            this.toolbar.Padding = new System.Windows.Forms.Padding(0, 2, 1, 0);
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(687, 29);
            this.toolbar.TabIndex = 14;
            this.toolbar.Text = "toolStrip1";
            // 
            // addFavBttn
            // 
            this.addFavBttn.AutoSize = false;
            this.addFavBttn.Image = Conductor.Properties.Resources.emblem_favorite16;
            this.addFavBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addFavBttn.Name = "addFavBttn";
            this.addFavBttn.Size = new System.Drawing.Size(101, 20);
            this.addFavBttn.Text = "Add Favourite";
            this.addFavBttn.Click += new System.EventHandler(this.devicesAddFavBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // ZSDevicesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.toolbar);
            this.Name = "ZSDevicesView";
            this.Load += new System.EventHandler(this.ZSDevicesView_Load);
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Row object bound to the grid; the col_ properties are matched by DataPropertyName, while
        /// id is a plain field, so it stays out of the grid yet code can read it.
        /// </summary>
        internal class GridData
        {
            // Visible columns
            public string col_Name { get; set; }
            public string col_Description { get; set; }
            public string col_Location { get; set; }

            // Hidden stuff
            public long id;
        }
    }
}
