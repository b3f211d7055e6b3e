/*
 * Lists the map images stored in the database in a grid, in their stored order, and lets the user
 * add, rename, delete, reorder and view them. Each change is written to the database through DB
 * calls at once. loadList then re-reads the whole table and rebuilds the bound list, and the
 * selection is restored by id. Grid row indexes are used directly as indexes into data, the list
 * bound as the grid's DataSource. highestOrder is shared state: loadList sets it and addMap
 * advances it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Policy;
using Conductor.Properties;

namespace Conductor
{
    public partial class ManageMapsForm : Form
    {
        /// <summary>
        /// One grid row. col_Name and col_Image are properties so the designer columns'
        /// DataPropertyName binding can find them; id and order are plain fields, so they are never
        /// shown, only read in code.
        /// </summary>
        internal class GridData
        {
            public long id;
            public string col_Name { get; set; }
            public Image col_Image { get; set; }
            public int order;
        }

        /// <summary>
        /// Ordering of the last row read by loadList; rows come in ascending order, so this is the
        /// largest ordering. If the table is empty, loadList leaves it unchanged.
        /// </summary>
        int highestOrder = 0;

        //column name constants
        const string colName = "col_Name";
        /// <summary>
        /// These keys match the designer columns' names and are used to look up default widths.
        /// </summary>
        const string colImage = "col_Image";

        public ManageMapsForm()
        {
            // The image column gets a fixed width of 100; the name column fills the remaining
            // space.
            columnWidths = new CDataGridView.DataGridColumnWidths()
            {   {colImage, new CDataGridView.DataGridColumnSizeInfo() {width = 100, fill = false, fillProportion = 100}},
                {   colName,
                    new CDataGridView.DataGridColumnSizeInfo()
                    {
                        width = 55,
                        fill = true,
                        fillProportion = 100
                    }
                }
            };

            InitializeComponent();
            AppTheme.SetThemeFont(this);

            // Turning off auto-generation keeps only the two designer columns. Binding the list
            // here means later Clear, Add and swaps on data show up in the grid.
            grid.AutoGenerateColumns = false;
            grid.setDefaultColumnWidths(columnWidths);
            grid.DataSource = data;
        }

        private CDataGridView.DataGridColumnWidths columnWidths;
        SortableBindingList<GridData> data = new SortableBindingList<GridData>();

        private void ManageMapsForm_Load(object sender, EventArgs e)
        {
            // loadList selects a row, so control states are updated afterwards to match that
            // selection.
            loadList();
            updateControlStates();
            grid.Focus();
        }


        private void addBttn_Click(object sender, EventArgs e)
        {
            addMap();
        }

        private void deleteBttn_Click(object sender, EventArgs e)
        {
            deleteSelectedMaps();
        }

        private void upBttn_Click(object sender, EventArgs e)
        {
            moveSelectedMapUp();
        }

        private void downBttn_Click(object sender, EventArgs e)
        {
            moveSelectedMapDown();
        }

        private void viewBttn_Click(object sender, EventArgs e)
        {
            viewSelectedImage();
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, which has no map to view.
            if (e.RowIndex > -1)
            {
                viewSelectedImage();
            }
        }

        private void editBttn_Click(object sender, EventArgs e)
        {
            if (grid.SelectedRows.Count != 1)
            {
                return;
            }

            // Column 1 is col_Name, the second column added to the grid; BeginEdit(true) opens it
            // with its text selected.
            grid.CurrentCell = grid[1, grid.SelectedRows[0].Index];
            grid.BeginEdit(true);
        }

        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the name column is editable and checked.
            if (grid.Rows[e.RowIndex].IsNewRow || e.ColumnIndex != 1)
            {
                return;
            }

            // Setting e.Cancel keeps the editor open until a non-empty name is typed; CellEndEdit
            // clears the error text afterwards.
            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                grid.Rows[e.RowIndex].ErrorText = "Map name must not be empty";
                e.Cancel = true;
            }
            else
            {
                int rowId = e.RowIndex;
                string newName = e.FormattedValue.ToString();
                long imageId = data[rowId].id;
                // The database is only called when the name actually changed, so leaving the
                // editor without changes costs nothing. If the rename fails, cancelling keeps the
                // typed text in the editor.
                if (data[rowId].col_Name != newName)
                {
                    if (!DB.renameMap(imageId, newName))
                    {
                        DialogHelpers.DBErrorDialogWithDetail(Resources.err_CouldNotUpdateMapName);
                        e.Cancel = true;
                    }
                }
            }
        }


        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            grid.Rows[e.RowIndex].ErrorText = String.Empty;
        }


        #region helpers

        /// <summary>
        /// Converts one database row, decoding the stored thumbnail bytes into an Image for the
        /// image column.
        /// </summary>
        GridData makeGridDataItem(mapimage t)
        {
            return new GridData()
            {
                col_Name = t.name,
                col_Image = ImageHelper.byteArrayToImage(t.thumbnail),
                id = t.id,
                order = t.ordering
            };
        }

        private void loadList()
        {
            using (conductorDataContext ctx = new conductorDataContext(DB.connectionString))
            {
                List<GridData> items = new List<GridData>();
                // Ascending order puts rows in display order and leaves highestOrder at the last,
                // largest value.
                foreach (var row in from t in ctx.mapimages orderby t.ordering select t)
                {
                    GridData item = makeGridDataItem(row);
                    items.Add(item);
                    highestOrder = row.ordering;
                }
                setGridData(items);
            }
        }

        private void setGridData(IEnumerable<GridData> q)
        {
            // The selected item is remembered by id because the list is about to be cleared. -1
            // means none, and selectGridItem then falls back to the first row.
            long prevSelected = -1;
            if (grid.SelectedRows.Count > 0)
            {
                prevSelected = data[grid.SelectedRows[0].Index].id;
            }

            data.Clear();
            foreach (GridData item in q)
            {
                data.Add(item);
            }

            selectGridItem(prevSelected);
        }

        private void updateControlStates()
        {
            int n = grid.SelectedRows.Count;
            deleteBttn.Enabled = n > 0;
            // Moving is allowed only for a single row that has a neighbour in that direction.
            // Multiple selection disables both arrows.
            upBttn.Enabled = (n == 1 && grid.SelectedRows[0].Index > 0);
            downBttn.Enabled = (n == 1 && grid.SelectedRows[0].Index < grid.Rows.Count - 1);
            viewBttn.Enabled = (n == 1);
        }

        private void selectGridItem(long id)
        {
            grid.ClearSelection();
            // A negative id selects the first row, or nothing if the list is empty. An id that is
            // not found also leaves nothing selected.
            if (id < 0)
            {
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


        private void addMap()
        {
            using (AddMapForm form = new AddMapForm())
            {
                long mapId;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    string mapName = form.mapName;
                    Bitmap mapImage = form.mapImage;

                    waitLabel.Text = Resources.cap_SavingMapPleaseWait;
                    waitLabel.Visible = true;
                    // Refresh paints the wait label before the database call, which runs on the UI
                    // thread and would otherwise block painting.
                    Refresh();
                    try
                    {
                        // The new map is placed after the others: with orderings 0, 1, 2,
                        // highestOrder is 2 and the map gets 3. The reload's own selection is then
                        // replaced by the new map's id.
                        if (DB.addMap(mapName, mapImage, ++highestOrder, out mapId))
                        {
                            loadList();
                            selectGridItem(mapId);
                        }
                        else
                        {
                            MessageDetailForm.ShowError(Resources.err_MapCouldNotBeAdded,
                                    DB.lastException.Message, new ErrorInfo(DB.lastException));
                        }
                        updateControlStates();
                    }
                    finally
                    {
                        waitLabel.Visible = false;
                    }
                }
            }
        }


        private void deleteSelectedMaps()
        {
            if (grid.SelectedRows.Count < 1)
            {
                return;
            }

            if (Dialogs.confirm(Resources.dlg_ConfirmDeleteMap))
            {
                waitLabel.Text = Resources.cap_UpdatingMapsPleaseWait;
                waitLabel.Visible = true;
                Refresh();
                try
                {
                    // data is not changed inside this loop, so row indexes stay valid. A failed
                    // delete shows its error and the loop goes on to the next row. The list is
                    // reloaded once at the end.
                    foreach (DataGridViewRow row in grid.SelectedRows)
                    {
                        int i = row.Index;
                        if (!DB.deleteMap(data[i].id))
                        {
                            MessageDetailForm.ShowError(Resources.err_MapCouldNotBeDeleted,
                                    DB.lastException.Message, new ErrorInfo(DB.lastException));
                        }
                    }
                    loadList();
                    updateControlStates();
                }
                finally
                {
                    waitLabel.Visible = false;
                }
            }
        }


        private void moveSelectedMapUp()
        {
            if (grid.SelectedRows.Count != 1)
            {
                return;
            }
            int ix = grid.SelectedRows[0].Index;
            long imgID = data[ix].id;

            // The item is swapped with its predecessor, and every item's ordering is rewritten as
            // its position. Example: orderings A=0, B=5, C=9; moving C up saves A=0, C=1, B=2.
            GridData t = data[ix - 1];
            data[ix - 1] = data[ix];
            data[ix] = t;

            for (int i = 0; i < data.Count; i++)
            {
                data[i].order = i;
                DB.setMapOrder(data[i].id, i);
            }

            loadList();
            // After the swap, the reload would keep whichever item now sits at the old index.
            // Reselecting by imgID keeps the moved map selected.
            selectGridItem(imgID);
            updateControlStates();
        }

        private void moveSelectedMapDown()
        {
            // Mirror of moveSelectedMapUp. The Down button is enabled only when exactly one row is
            // selected and it is not the last.
            int ix = grid.SelectedRows[0].Index;
            long imgID = data[ix].id;

            GridData t = data[ix + 1];
            data[ix + 1] = data[ix];
            data[ix] = t;

            for (int i = 0; i < data.Count; i++)
            {
                data[i].order = i;
                DB.setMapOrder(data[i].id, i);
            }

            loadList();
            selectGridItem(imgID);
            updateControlStates();
        }

        private void viewSelectedImage()
        {
            if (grid.SelectedRows.Count == 1)
            {
                int ix = grid.SelectedRows[0].Index;
                if (ix > -1)
                {
                    GridData item = data[ix];
                    using (ViewMapForm form = new ViewMapForm())
                    {
                        // Opens the viewer for the selected map by its id; reached from the View
                        // button and from a double-click on a row.
                        form.ShowSingleMap(this, item.id);
                    }
                }
            }
        }

        #endregion

    }
}
