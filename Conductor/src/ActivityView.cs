/*
 * Shows the current sessions and actions in a sortable grid and lets the user stop one. updateView
 * can be called from any thread; it marshals to the UI thread, where loadList turns every session
 * and action into a GridData row. setGridData then replaces the contents of the bound list while
 * keeping the user's sort and selected item. The stop column is painted by hand with an icon.
 * Clicking it asks for confirmation and sends a stop command, chosen by whether the row came from
 * a session or an action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using ServerInterface;

namespace Conductor
{
    public partial class ActivityView : BaseView
    {
        /// <summary>
        /// Grid row model. The col_ properties match the DataPropertyName of the Kind, Started and
        /// Description columns. id and showStop are fields, not properties, so data binding does
        /// not show them.
        /// </summary>
        internal class GridData
        {
            // Colums defined here
            public string col_Kind { get; set; }
            public string col_Started { get; set; }
            public string col_Name { get; set; }
            public bool col_Scheduled { get; set; }

            public long id = 0;
            public bool showStop = false;
        }
        /// <summary>
        /// These two subclasses add no members; their runtime type tells stopButtonPress which stop
        /// command and confirmation text to use.
        /// </summary>
        internal class SessionGridData : GridData { }
        internal class ProcessGridData : GridData { }




        const string colKind = "col_Kind";
        const string colName = "col_Name";
        const string colStarted = "col_Started";
        const string colScheduled = "col_Scheduled";
        const string colStopBttn = "col_StopBttn";

        /// <summary>
        /// Default widths are keyed by column name, and only the description column fills the
        /// leftover space.
        /// </summary>
        CDataGridView.DataGridColumnWidths columnWidths = new CDataGridView.DataGridColumnWidths() { 
            { colKind, new CDataGridView.DataGridColumnSizeInfo() { width = 150, fill = false, fillProportion = 100 } },
            { colName, new CDataGridView.DataGridColumnSizeInfo() { width =  100, fill = true, fillProportion = 100 } },
            { colStarted, new CDataGridView.DataGridColumnSizeInfo() { width = 160, fill = false, fillProportion = 100 } },
            { colScheduled, new CDataGridView.DataGridColumnSizeInfo() { width = 20, fill = false, fillProportion = 100 } } ,
            { colStopBttn, new CDataGridView.DataGridColumnSizeInfo() { width = 40, fill = false, fillProportion = 100 } }
        };


        /// <summary>
        /// The grid is bound to this list, and the code reads data[rowIndex] for a grid row, so it
        /// relies on the grid's rows following the list's order.
        /// </summary>
        SortableBindingList<GridData> data = new SortableBindingList<GridData>();


        delegate void loadListCallback(StatusCommand.Status status);




        //------------------------------------------------------------------------
        //  Constructor.  Set up datagrid
        //------------------------------------------------------------------------
        public ActivityView()
        {
            InitializeComponent();

            AppTheme.SetThemeFont(this);

            // Label texts
            headingLabel.Text = Properties.Resources.cap_Activity;

            // Datagrid control set up
            activityGrid.AutoGenerateColumns = false;
            activityGrid.setDefaultColumnWidths(columnWidths);

            activityGrid.DataSource = data;
        }



        //------------------------------------------------------------------
        //  Update the View.
        //------------------------------------------------------------------
        public void updateView(StatusCommand.Status status)
        {
            // When the call comes from another thread, Invoke blocks until loadList has run on the
            // UI thread, because the grid may only be changed there.
            if (this.InvokeRequired) {
                loadListCallback d = loadList;
                this.Invoke(d, new object[] { status });
            } else {
                loadList(status);
            }
        }




        #region UI EVENTS


        private void ActivityView_Load(object sender, EventArgs e)
        {
            // Set the stop column visible/invisible based on the
            // policy configured in the AppOptions.
            activityGrid.Columns[colStopBttn].Visible = AppOptions.canStopActivity;
        }



        //------------------------------------------------------------------------
        //  Handle clicks on the grid cells
        //------------------------------------------------------------------------
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            // Stop Button
            if (e.ColumnIndex == activityGrid.Columns[colStopBttn].Index)
                stopButtonPress(e.RowIndex);
        }



        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The stop cell's background is always painted, but its button and icon only when
            // showStop is set. The icon is centred with a 2 px shift to the left: with a width of
            // 40 and a 16 px image, x = X + 20 - 8 - 2 = X + 10. With a row height of 32, y = Y +
            // 16 - 8 = Y + 8.
            if (e.RowIndex > -1 && e.ColumnIndex == col_StopBttn.Index) {
                e.PaintBackground(e.ClipBounds, true);
                if (data[e.RowIndex].showStop) {
                    e.PaintContent(e.ClipBounds);
                    Image img = Properties.Resources.stop16;
                    int x = e.CellBounds.X + col_StopBttn.Width / 2 - img.Width / 2 - 2;
                    int y = e.CellBounds.Y + activityGrid.RowTemplate.Height / 2 - img.Height / 2;
                    e.Graphics.DrawImage(Properties.Resources.stop16, x, y);
                }
                // Handled stops the grid's default painting, which would otherwise draw over the
                // custom content.
                e.Handled = true;
            }

            else if (e.RowIndex == -1 && e.ColumnIndex == col_Scheduled.Index) {
                e.PaintBackground(e.ClipBounds, false);
                Point p = e.CellBounds.Location;
                p.X += 1;
                p.Y += 2;
                e.Graphics.DrawImageUnscaled(images.Images[0], p);
                e.Handled = true;            
            }
        }
        #endregion






        #region GRID METHODS


        //------------------------------------------------------------------
        //  Reload the grid from the given status.
        //------------------------------------------------------------------
        void loadList(StatusCommand.Status status)
        {
            List<GridData> l = new List<GridData>();

            // A null status yields an empty list, which clears the grid.
            if (status != null) {
                foreach (StatusCommand.Status.SessionInfo session in status.sessions) {
                    GridData gridData = makeGridDataItem(session);
                    l.Add(gridData);
                }
                foreach (StatusCommand.Status.ActionInfo action in status.actions) {
                    GridData gridData = makeGridDataItem(action);
                    l.Add(gridData);
                }
            }
            setGridData(l);
        }



        /// <summary>
        /// Known session kinds get a readable label and a description built from the fields that
        /// fit the kind; for example, "pa" becomes "P.A." with "From: &lt;source&gt;". Any other
        /// kind keeps its raw kind string and a generic description listing source, sequence and
        /// destination.
        /// </summary>
        GridData makeGridDataItem(StatusCommand.Status.SessionInfo session)
        {
            SessionGridData gridData = new SessionGridData();
            gridData.id = session.id;
            gridData.col_Kind = session.kind;
            // Only the time of day is shown, formatted for the current culture.
            gridData.col_Started = session.started.ToLongTimeString();

            switch (session.kind) 
            {
                case "intercom":
                    gridData.col_Kind = "Intercom";
                    gridData.col_Name = "From: " + session.sourceDevice + " To: " + session.destDevice;
                    break;
                case "audiostream":
                    gridData.col_Kind = "Audio Stream";
                    gridData.col_Name = "Audio Sequence: " + session.audioSequence + ", Priority: " + session.priority;
                    break;
                case "pa":
                    gridData.col_Kind = "P.A.";
                    gridData.col_Name = "From: " + session.sourceDevice;
                    break;
                default:
                    gridData.col_Name = "Source: " + session.sourceDevice + " , Seq: " + session.audioSequence + " , Dest: " + session.destDevice;
                    break;
            }
            gridData.col_Scheduled = session.scheduled;
            gridData.showStop = true;

            return gridData;
        }



        /// <summary>
        /// The raw action kind is shown unchanged, and the description is always "Action: " plus
        /// the name.
        /// </summary>
        GridData makeGridDataItem(StatusCommand.Status.ActionInfo action)
        {
            ProcessGridData gridData = new ProcessGridData();
            gridData.id = action.id;
            gridData.col_Kind = action.kind;
            gridData.col_Started = action.started.ToLongTimeString();;
            gridData.col_Name = "Action: " + action.name;
            gridData.col_Scheduled = action.scheduled;
            gridData.showStop = true;

            return gridData;
        }




        void setGridData(IEnumerable<GridData> q)
        {
            // Store selected item (if any)
            long selectedId = -1;
            // The selected id is read before Clear, because clearing the list drops the selection;
            // -1 stands for "nothing selected".
            if (activityGrid.SelectedRows.Count > 0)
                selectedId = data[activityGrid.SelectedRows[0].Index].id;

            // Store sort column and direction
            ListSortDirection sortDirection;
            if (activityGrid.SortOrder == SortOrder.Descending)
                sortDirection = ListSortDirection.Descending;
            else
                sortDirection = ListSortDirection.Ascending;

            // With no sorted column yet, the rows are sorted by the first column, ascending.
            DataGridViewColumn sortColumn;
            if (activityGrid.SortedColumn == null)
                sortColumn = activityGrid.Columns[0];
            else
                sortColumn = activityGrid.SortedColumn;


            // Refill grid data
            data.Clear();
            foreach (GridData item in q)
                data.Add(item);


            // Resort
            activityGrid.Sort(sortColumn, sortDirection);


            // Reselect selected item
            selectGridItem(selectedId);

        }
        #endregion




        #region OTHER EVENTS


        //------------------------------------------------------------------------
        //  Select the item with the given id in the grid.
        //------------------------------------------------------------------------
        void selectGridItem(long id)
        {
            // When no id was kept, the first row's id is used, and an empty grid leaves nothing
            // selected. Only the first row with a matching id is selected, and an id that no
            // longer exists leaves the selection empty.
            activityGrid.ClearSelection();

            // Select first item if none selected
            if (id < 0) {
                if (data.Count > 0)
                    id = data[0].id;
                else
                    return;
            }

            // If the selected item still exists select it again.
            for (int n = 0; n < data.Count; n++) {
                if (data[n].id == id) {
                    activityGrid.Rows[n].Selected = true;
                    activityGrid.Rows[n].Cells[0].Selected = true;
                    return;
                }
            }
        }




        void stopButtonPress(int rowIndex)
        {
            // rowIndex indexes the bound list directly. The row's Kind text is passed to the
            // confirmation dialog, and declining it stops the method before any command is sent.
            GridData item = data[rowIndex];


            // Display confirm dialog
            string type = item.col_Kind;

            APIMessage c = null;
            if (item is SessionGridData) {
                if (!Dialogs.confirm(Properties.Resources.dlg_ConfirmStopSession, type))
                    return;
                c = new StopSessionCommand(item.id);
            } else if (item is ProcessGridData) {
                if (!Dialogs.confirm(Properties.Resources.dlg_ConfirmStopProcess, type))
                    return;
                c = new StopProcessCommand(item.id);
            } 


            // Send command to stop activity and handle errors
            if (c.send(true, false, 30000) != APIMessage.ErrorCodes.Success) {
                string msg = String.Format(Properties.Resources.log_CouldNotStopActivity, item.col_Name);
                ErrorHandler.displayError(c, msg);
            }
        }
        #endregion
    }
}
