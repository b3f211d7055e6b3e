/*
 * Lets the user list, add, edit, duplicate, delete and test stored actions in a read-only grid
 * bound to an in-memory list. loadList copies every action row from the database into GridData
 * items, and setGridData swaps them into the bound list while keeping the sort column, direction
 * and selected id. Toolbar, menu, key and double-click events route to selection-checking helpers,
 * which dispatch on the row's ActionKind to per-kind add, duplicate and edit methods that each
 * open that kind's dialog. Every add, update or delete writes through DB and then reloads the
 * whole list, so the grid always reflects the database rather than local edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ServerInterface;
using Solmevo.Utility;

namespace Conductor
{
    public partial class EditActionsForm : Form
    {
        #region Constants

        /// <summary>
        /// One grid row built from an action record; the grid never holds the database entity
        /// itself.
        /// </summary>
        internal class GridData
        {
            /// <summary>
            /// These three properties feed the designer columns through DataPropertyName, so their
            /// names must stay equal to those DataPropertyName strings or the column shows nothing.
            /// </summary>
            public string col_Name { get; set; }
            public string col_Kind { get; set; }
            public string col_Description { get; set; }

            /// <summary>
            /// Database key of the action. setGridData and selectGridItem match rows by it, and the
            /// edit, duplicate, delete and test paths pass it on. As a public field rather than a
            /// property it is not exposed to data binding.
            /// </summary>
            public long id;
            /// <summary>
            /// Decoded once in makeGridDataItem; editSelectedAction and duplicateSelectedAction
            /// switch on it to pick the dialog type.
            /// </summary>
            public ActionKind kind;
        }

        /// <summary>
        /// Each constant equals a designer column's Name and a GridData property name; they key the
        /// columnWidths table below.
        /// </summary>
        const string colName = "col_Name";
        const string colDescription = "col_Description";
        const string colKind = "col_Kind";

        /// <summary>
        /// Default widths handed to the grid in the constructor: Name and Type get fixed widths of
        /// 120 and 60, while Description is the only column marked to fill the remaining space.
        /// </summary>
        CDataGridView.DataGridColumnWidths columnWidths = new CDataGridView.DataGridColumnWidths()
        {
            { colName, new CDataGridView.DataGridColumnSizeInfo() { width = 120, fill = false, fillProportion = 100 } },
            { colKind, new CDataGridView.DataGridColumnSizeInfo() { width = 60, fill = false, fillProportion = 100 } },
            { colDescription, new CDataGridView.DataGridColumnSizeInfo() { width = 55, fill = true, fillProportion = 100 } }
        };

        #endregion

        #region Data Members

        /// <summary>
        /// Backing list for the grid and the only state the methods below share. Every method reads
        /// a selected row's record as data[row.Index], which relies on row i always showing
        /// data[i]; setGridData refills it in place on each reload.
        /// </summary>
        SortableBindingList<GridData> data = new SortableBindingList<GridData>();

        #endregion

        #region Constructor

        /// <summary>
        /// Form constructor.
        /// </summary>
        public EditActionsForm()
        {
            // Must run first, since the lines below use grid, Name and Size that it sets up.
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            // Reads the size back from AppOptions under the form's Name, the same key
            // EditActionsForm_FormClosing writes to.
            Size = AppOptions.windowSize(Name, Size);

            // Turned off before DataSource is set so the grid keeps only the three designer
            // columns instead of generating columns from GridData's properties.
            grid.AutoGenerateColumns = false;
            grid.setDefaultColumnWidths(columnWidths);
            // From here on, rows change only through data; the designer makes the grid read-only
            // and blocks user row adds and deletes.
            grid.DataSource = data;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Fills the grid from the database, sets the toolbar buttons for the resulting selection
        /// and gives the grid keyboard focus so its edit, delete and insert keys work at once.
        /// </summary>
        private void EditActionsForm_Load(object sender, EventArgs e)
        {
            loadList();
            updateControlStates();
            grid.Focus();
        }

        private void EditActionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Normal window's size is stored, so a maximized or minimized size is never
            // saved and later restored by the constructor.
            if (WindowState == FormWindowState.Normal)
            {
                AppOptions.saveWindowSize(Name, Size);
            }
        }

        /// <summary>
        /// The menu handlers below only forward to the matching add method; each add method owns
        /// its dialog, the database insert and the reload.
        /// </summary>
        private void addCommandItem_Click(object sender, EventArgs e)
        {
            addCommandAction();
        }

        private void addPauseItem_Click(object sender, EventArgs e)
        {
            addPauseAction();
        }

        private void addSysCmdItem_Click(object sender, EventArgs e)
        {
            addSysCmdAction();
        }

        private void addPlayAudioSequenceItem_Click(object sender, EventArgs e)
        {
            addPlayAction();
        }

        private void addIntercomItem_Click(object sender, EventArgs e)
        {
            addIntercomAction();
        }

        private void addPAItem_Click(object sender, EventArgs e)
        {
            addPAAction();
        }

        /// <summary>
        /// Editing, deleting and duplicating all act on the grid's current selection, not on the
        /// row under the mouse.
        /// </summary>
        private void editBttn_Click(object sender, EventArgs e)
        {
            editSelectedAction();
        }

        private void deleteBttn_Click(object sender, EventArgs e)
        {
            deleteSelectedActions();
        }

        /// <summary>
        /// Fires on clicks, keyboard moves and the selection changes made during reloads, so button
        /// states always follow the current selection count.
        /// </summary>
        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the column header is double-clicked; only a data row opens its
            // editor.
            if (e.RowIndex > -1)
            {
                editSelectedAction();
            }
        }

        private void duplicateBttn_Click(object sender, EventArgs e)
        {
            duplicateSelectedAction();
        }

        private void addEmailActionItem_Click(object sender, EventArgs e)
        {
            addEmailAction();
        }

        /// <summary>
        /// Runs the single selected action through the server command, without any dialog.
        /// </summary>
        private void testBttn_Click(object sender, EventArgs e)
        {
            testSelectedAction();
        }

        /// <summary>
        /// The key handlers reuse the toolbar buttons through PerformClick; deleteSelectedActions
        /// and editSelectedAction still check the selection count themselves.
        /// </summary>
        private void grid_DeleteKeyDown(object sender, EventArgs e)
        {
            deleteBttn.PerformClick();
        }

        private void grid_EditKeyDown(object sender, EventArgs e)
        {
            editBttn.PerformClick();
        }

        private void grid_InsertKeyDown(object sender, EventArgs e)
        {
            // Insert opens the add menu so the user picks which kind of action to create.
            addBttn.ShowDropDown();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Make a data grid item from information in an action record.
        /// </summary>
        /// <param name="t">The action.</param>
        /// <returns>A data grid item.</returns>
        GridData makeGridDataItem(action t)
        {
            // t.kind is cast to ActionKind both for the display text and for the stored kind.
            // Example: a record whose kind is ActionKind.pause shows "Pause" in the Type column
            // and is later routed to editPauseAction.
            GridData gd = new GridData()
            {
                col_Name = t.name,
                col_Kind = kindToString((ActionKind)t.kind),
                col_Description = t.description,
                id = t.id,
                kind = (ActionKind)t.kind
            };
            return gd;
        }

        private string kindToString(ActionKind kind)
        {
            // commandText and any value not listed here both show as "Command", matching the
            // default branches of editSelectedAction and duplicateSelectedAction.
            switch (kind)
            {
                case ActionKind.intercom:
                    return "Intercom";
                case ActionKind.pa:
                    return "P.A.";
                case ActionKind.pause:
                    return "Pause";
                case ActionKind.playAudio:
                    return "Play";
                case ActionKind.email:
                    return "Email";
                case ActionKind.syscmdText:
                    return "System Command";
                case ActionKind.commandText:
                default:
                    return "Command";
            }
        }

        /// <summary>
        /// Loads the action list in the data grid.
        /// </summary>
        void loadList()
        {
            // A fresh data context for each load, disposed once the rows are copied into GridData
            // items, so no database entity outlives this method.
            using (conductorDataContext db = new conductorDataContext(DB.connectionString))
            {
                List<GridData> actions = new List<GridData>();

                // Reads every action row with no filter; the order users see comes from the sort
                // that setGridData reapplies, not from the query.
                foreach (action t in db.actions)
                {
                    GridData src = makeGridDataItem(t);
                    actions.Add(src);
                }

                // Hands the full copied list over; setGridData does the clearing, sorting and
                // reselecting.
                setGridData(actions);
            }
        }

        /// <summary>
        /// Set the grid data.
        /// Tries to maintain the row, sort order and selection to what is was before.
        /// </summary>
        /// <param name="q"></param>
        void setGridData(IEnumerable<GridData> q)
        {
            // Get the id of the currntly selected item
            long currentId = -1;
            // The selected id must be captured before data.Clear, which drops the rows and their
            // selection. With nothing selected currentId stays -1, and selectGridItem then falls
            // back to the first row.
            if (grid.SelectedRows.Count > 0)
            {
                currentId = data[grid.SelectedRows[0].Index].id;
            }

            // Get current sort order
            ListSortDirection direction;
            // Any order other than Descending, including no sort at all, is treated as Ascending.
            if (grid.SortOrder == SortOrder.Descending)
            {
                direction = ListSortDirection.Descending;
            }
            else
            {
                direction = ListSortDirection.Ascending;
            }

            // Get the column used to sort the list
            DataGridViewColumn sortCol;
            // Before the user clicks any header, the first column (Name) is used, so a newly
            // opened form lists actions by name A to Z.
            if (grid.SortedColumn == null)
            {
                sortCol = grid.Columns[0];
            }
            else
            {
                sortCol = grid.SortedColumn;
            }

            // Load the data grid with new data
            data.Clear();
            // Items are added into the same bound list rather than assigning a new one, so the
            // grid's DataSource stays on data. The grid is then resorted by the remembered column
            // and direction and the remembered id is reselected. Example: if the Type column was
            // sorted descending with action 12 selected, the reload sorts by Type descending again
            // and selects action 12 wherever it now sits.
            foreach (GridData gd in q)
            {
                data.Add(gd);
            }

            // Resort the new data
            grid.Sort(sortCol, direction);

            // Reselect the current row
            selectGridItem(currentId);
        }

        /// <summary>
        /// Updates the state of the buttons.
        /// </summary>
        void updateControlStates()
        {
            // Delete works on several rows at once; edit, duplicate and test each act on a single
            // action and need exactly one selected row.
            int c = grid.SelectedRows.Count;

            editBttn.Enabled = c == 1;
            deleteBttn.Enabled = c > 0;
            duplicateBttn.Enabled = c == 1;
            testBttn.Enabled = c == 1;
        }

        /// <summary>
        /// Selects an item in the list if it matches the provided id.
        /// </summary>
        /// <param name="id">The id of the item to select.</param>
        void selectGridItem(long id)
        {
            // Clearing first means that an id no longer in the list, such as a just-deleted
            // action, leaves nothing selected.
            grid.ClearSelection();

            // A negative id means nothing was selected before; the first row is chosen instead,
            // and an empty list returns with no selection.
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

            // Linear search by id. Because row i shows data[i], the matching list index is also
            // the grid row index. Example: a newly added action with id 42 that sorts into
            // position 3 selects grid.Rows[3].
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
        /// Edits the currently selected action.
        /// </summary>
        void editSelectedAction()
        {
            // Guards the button, key and double-click paths alike; with zero or several rows
            // selected nothing happens.
            if (grid.SelectedRows.Count != 1)
            {
                return;
            }

            int gridIndex = grid.SelectedRows[0].Index;
            GridData gd = data[gridIndex];

            // Each kind has its own dialog type and parameter set, so the editor is chosen by
            // kind; commandText and any unlisted kind go to the command editor.
            switch (gd.kind)
            {
                case ActionKind.intercom:
                    editIntercomAction (gd.id);
                    break;
                case ActionKind.pa:
                    editPAAction(gd.id);
                    break;
                case ActionKind.playAudio:
                    editPlayAction(gd.id);
                    break;
                case ActionKind.pause:
                    editPauseAction(gd.id);
                    break;
                case ActionKind.email:
                    editEmailAction(gd.id);
                    break;
                case ActionKind.syscmdText:
                    editSysCmdAction(gd.id);
                    break;
                case ActionKind.commandText:
                default:
                    editCommandAction(gd.id);
                    break;
            }
        }

        /// <summary>
        /// Same dispatch as editSelectedAction, but each branch opens the kind's dialog pre-filled
        /// from the stored action and saves the result as a new action.
        /// </summary>
        void duplicateSelectedAction()
        {
            if (grid.SelectedRows.Count != 1)
            {
                return;
            }

            int gridIndex = grid.SelectedRows[0].Index;
            GridData gd = data[gridIndex];

            switch (gd.kind)
            {
                case ActionKind.intercom:
                    duplicateIntercomAction (gd.id);
                    break;
                case ActionKind.pa:
                    duplicatePAAction(gd.id);
                    break;
                case ActionKind.playAudio:
                    duplicatePlayAction(gd.id);
                    break;
                case ActionKind.pause:
                    duplicatePauseAction(gd.id);
                    break;
                case ActionKind.email:
                    duplicateEmailAction(gd.id);
                    break;
                case ActionKind.syscmdText:
                    duplicateSysCmdAction(gd.id);
                    break;
                case ActionKind.commandText:
                default:
                    duplicateCommandAction(gd.id);
                    break;
            }
        }

        /// <summary>
        /// Deletes all select actions in the grid.
        /// </summary>
        void deleteSelectedActions()
        {
            if (grid.SelectedRows.Count < 1)
            {
                return;
            }

            // A single row gets its in-use check before any prompt, so an in-use action is
            // reported with its usage message and the user is never asked to confirm.
            if (grid.SelectedRows.Count == 1)
            {
                int gridIndex = grid.SelectedRows[0].Index;
                GridData gd = data[gridIndex];
                string msg;
                // The out message from actionIsInUse becomes the detail text of the error dialog.
                if (DB.actionIsInUse(gd.id, out msg))
                {
                    Dialogs.error(Properties.Resources.err_ActionInUse, msg);
                    return;
                }

                // The confirmation names the action through its grid name.
                if (!Dialogs.confirm(Properties.Resources.dlg_ConfirmDeleteAction, gd.col_Name))
                {
                    return;
                }
            }
            else
            {
                // Several rows get one generic confirmation; rows that are in use are reported one
                // at a time in the loop below.
                if (!Dialogs.confirm(Properties.Resources.dlg_ConfirmDeleteActions))
                {
                    return;
                }
            }

            // data is not changed until loadList at the end, so each r.Index still maps to the
            // right GridData while actions are deleted. An in-use action shows an error and is
            // skipped, and the rest are still deleted. Example: with three rows selected and one
            // in use, two are deleted and one error dialog appears.
            foreach (DataGridViewRow r in grid.SelectedRows)
            {
                int gridIndex = r.Index;
                GridData gd = data[gridIndex];
                string msg;
                if (DB.actionIsInUse(gd.id, out msg))
                {
                    Dialogs.error(Properties.Resources.err_ActionInUse, msg);
                    continue;
                }
                DB.deleteAction(gd.id);
            }

            // One reload after all deletions. If the first selected row was deleted its id is not
            // found and nothing is selected; if it was skipped as in use it stays selected.
            loadList();
        }

        /// <summary>
        /// Tests the selected action.
        /// </summary>
        void testSelectedAction()
        {
            if (grid.SelectedRows.Count != 1)
            {
                return;
            }

            int index = grid.SelectedRows[0].Index;
            GridData gd = data[index];

            // Only the action's id is sent; no dialog values are involved.
            ExecuteActionsCommand cmd = new ExecuteActionsCommand(gd.id);
            // Any result other than success shows an error naming the action; a successful send
            // shows nothing.
            if (cmd.send() != APIMessage.ErrorCodes.success)
            {
                string msg = String.Format(Properties.Resources.log_ActionExecuteFailed, gd.col_Name);
                ErrorHandler.displayError(cmd, msg);
            }
        }

        #endregion

        #region Action Specific Code

        // ***
        // *** Play Action Code ***
        // ***

        /// <summary>
        /// Adds a Play Action.
        /// </summary>
        void addPlayAction()
        {
            // The using block disposes the dialog whatever the result; only DialogResult.OK leads
            // to an insert.
            using (EditPlayActionForm frm = new EditPlayActionForm())
            {
                if (frm.add(this) == DialogResult.OK)
                {
                    addNewPlayActionFromForm(frm);
                }
            }
        }

        /// <summary>
        /// Duplicates a Play Action.
        /// </summary>
        /// <param name="id">The Action Id to duplicate.</param>
        void duplicatePlayAction(long id)
        {
            // Duplicate and edit both look up the stored row by id. Single throws when no row or
            // more than one row matches, and that exception, like any thrown by the dialog or the
            // insert, is caught below and shown as a could-not-be-added error.
            using (EditPlayActionForm frm = new EditPlayActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        // duplicate pre-fills the dialog from t, but the result goes through the
                        // same insert as add, so a new id is created and the original stays as it
                        // was.
                        if (frm.duplicate(this, t) == DialogResult.OK)
                        {
                            addNewPlayActionFromForm(frm);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new Play Action using the information entered in the EditPlayActionForm dialog.
        /// </summary>
        /// <param name="frm">The dialog_</param>
        void addNewPlayActionFromForm(EditPlayActionForm frm)
        {
            // Shared by the add and duplicate paths. A play action stores its audio sequence id as
            // its only parameter and its chosen destinations as the selection list.
            string name = frm.actionName;
            long id;
            string desc = frm.actionDescription;
            SelectionList sel = frm.destinationIds;

            ParamList pl = new ParamList(ParamName.SequenceId, frm.sequenceId);
            // On failure DB.lastException supplies the message and details shown; id is used only
            // when addAction returns true.
            if (!DB.addAction(name, desc, ActionKind.playAudio, pl, sel, out id))
            {
                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                return;
            }

            // Reload first so the new row exists, then select it by its new id, replacing whatever
            // selection setGridData restored.
            loadList();
            selectGridItem(id);
        }

        /// <summary>
        /// Edit Play Action Record dialog.
        /// </summary>
        void editPlayAction(long id)
        {
            using (EditPlayActionForm frm = new EditPlayActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        // The row is read only to fill the dialog; the change is written through
                        // DB.updateAction with the same id, not through this context.
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.edit(this, t) == DialogResult.OK)
                        {
                            // id2 is the stored id of the row just found, which equals id.
                            long id2 = t.id;
                            string name = frm.actionName;
                            string desc = frm.actionDescription;
                            SelectionList sel = frm.destinationIds;

                            ParamList pl = new ParamList(ParamName.SequenceId, frm.sequenceId);
                            // The kind is fixed to playAudio, so editing cannot change an action's
                            // kind; the whole parameter list and destination set are passed again.
                            if (!DB.updateAction(id2, name, desc, ActionKind.playAudio, pl, sel))
                            {
                                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                                return;
                            }

                            // Reload, then reselect the edited row, whose position may have moved
                            // if the sorted column's value changed.
                            loadList();
                            selectGridItem(id2);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures from the lookup, the dialog or the reload are reported as
                        // could-not-be-updated errors.
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        // ***
        // *** Intercom Action Code ***
        // ***

        /// <summary>
        /// Adds a Intercom Action.
        /// </summary>
        void addIntercomAction()
        {
            using (EditIntercomActionForm frm = new EditIntercomActionForm())
            {
                if (frm.add(this) == DialogResult.OK)
                {
                    addIntercomFromForm(frm);
                }
            }
        }

        /// <summary>
        /// Duplicates a Intercom Action.
        /// </summary>
        /// <param name="id">The Action Id to duplicate.</param>
        void duplicateIntercomAction(long id)
        {
            using (EditIntercomActionForm frm = new EditIntercomActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.duplicate(this, t) == DialogResult.OK)
                        {
                            addIntercomFromForm(frm);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        void addIntercomFromForm(EditIntercomActionForm frm)
        {
            string name = frm.actionName;
            long id;
            string desc = frm.actionDescription;
            SelectionList sel = frm.destinationIds;

            // Intercom actions store a SourceId parameter plus destinations; the PA path builds
            // the same parameters and differs only in the ActionKind passed.
            ParamList pl = new ParamList(ParamName.SourceId, frm.sourceId);
            if (!DB.addAction(name, desc, ActionKind.intercom, pl, sel, out id))
            {
                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                return;
            }

            loadList();
            selectGridItem(id);
        }

        /// <summary>
        /// Edit Intercom Action Record dialog.
        /// </summary>
        void editIntercomAction(long id)
        {
            using (EditIntercomActionForm frm = new EditIntercomActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.edit(this, t) == DialogResult.OK)
                        {
                            long id2 = t.id;
                            string name = frm.actionName;
                            string desc = frm.actionDescription;
                            SelectionList sel = frm.destinationIds;

                            // Rebuilds the same SourceId parameter and destination list as the add
                            // path, so edited and added intercom actions have the same shape.
                            ParamList pl = new ParamList(ParamName.SourceId, frm.sourceId);
                            if (!DB.updateAction(id2, name, desc, ActionKind.intercom, pl, sel))
                            {
                                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                                return;
                            }

                            loadList();
                            selectGridItem(id2);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        // ***
        // *** PA Action Code ***
        // ***

        /// <summary>
        /// Adds a PA Action.
        /// </summary>
        void addPAAction()
        {
            using (EditPAActionForm frm = new EditPAActionForm())
            {
                if (frm.add(this) == DialogResult.OK)
                {
                    addPAActionFromForm(frm);
                }
            }
        }

        /// <summary>
        /// Duplicates a PA Action.
        /// </summary>
        /// <param name="id">The Action Id to duplicate.</param>
        void duplicatePAAction(long id)
        {
            using (EditPAActionForm frm = new EditPAActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.duplicate(this, t) == DialogResult.OK)
                        {
                            addPAActionFromForm(frm);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        void addPAActionFromForm(EditPAActionForm frm)
        {
            string name = frm.actionName;
            long id;
            string desc = frm.actionDescription;
            SelectionList sel = frm.destinationIds;

            // Same parameters as the intercom path; only ActionKind.pa distinguishes the stored
            // record.
            ParamList pl = new ParamList(ParamName.SourceId, frm.sourceId);
            if (!DB.addAction(name, desc, ActionKind.pa, pl, sel, out id))
            {
                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                return;
            }

            loadList();
            selectGridItem(id);
        }

        /// <summary>
        /// Edit PA Action Record dialog.
        /// </summary>
        void editPAAction(long id)
        {
            using (EditPAActionForm frm = new EditPAActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.edit(this, t) == DialogResult.OK)
                        {
                            long id2 = t.id;
                            string name = frm.actionName;
                            string desc = frm.actionDescription;
                            SelectionList sel = frm.destinationIds;

                            ParamList pl = new ParamList(ParamName.SourceId, frm.sourceId);
                            if (!DB.updateAction(id2, name, desc, ActionKind.pa, pl, sel))
                            {
                                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                                return;
                            }

                            // Only the reload runs here; setGridData reselects the edited row by
                            // the id that was selected before the reload.
                            loadList();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        // ***
        // *** Command Action Code ***
        // ***

        /// <summary>
        /// Adds a Command Action.
        /// </summary>
        void addCommandAction()
        {
            using (EditCommandActionForm frm = new EditCommandActionForm())
            {
                if (frm.add(this) == DialogResult.OK)
                {
                    addCommandActionFromForm(frm);
                }
            }
        }

        /// <summary>
        /// Duplicates a Command Action.
        /// </summary>
        /// <param name="id">The Action Id to duplicate.</param>
        void duplicateCommandAction(long id)
        {
            using (EditCommandActionForm frm = new EditCommandActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.duplicate(this, t) == DialogResult.OK)
                        {
                            addCommandActionFromForm(frm);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        /// <summary>
        /// Command add and duplicate share getCommandDetails to build the parameters and
        /// destination.
        /// </summary>
        void addCommandActionFromForm(EditCommandActionForm frm)
        {
            string name;
            string desc;
            SelectionList sel;
            ParamList pl;

            getCommandDetails(frm, out name, out desc, out sel, out pl);

            long id;
            if (!DB.addAction(name, desc, ActionKind.commandText, pl, sel, out id))
            {
                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                return;
            }

            loadList();
            selectGridItem(id);
        }

        /// <summary>
        /// A deviceId of -1 means the command goes to a typed address: the IP goes in as a
        /// parameter and the selection stays null. Otherwise the device becomes the single
        /// destination and no IP parameter is stored. Port and Protocol are always added, WaitTime
        /// only for "TCP". Example: device 7 over "UDP" gives Text, Port and Protocol with a
        /// selection holding device 7.
        /// </summary>
        void getCommandDetails(EditCommandActionForm frm, out string name, out string desc, out SelectionList sel, out ParamList pl)
        {
            name = frm.actionName;
            desc = frm.actionDescription;

            sel = null;
            pl = new ParamList(ParamName.Text, frm.commandText);

            if (frm.deviceId == -1)
            {
                pl.Add(ParamName.IPAddress, frm.ipAddress);
            }
            else
            {
                sel = new SelectionList();
                sel.Add(new SelectionItem(APIMessage.DestinationType.device, frm.deviceId));
            }

            pl.Add(ParamName.Port, frm.port);
            pl.Add(ParamName.Protocol, frm.protocol);
            // Exact, case-sensitive comparison: a protocol of "tcp" would not add WaitTime.
            if (frm.protocol == "TCP")
            {
                pl.Add(ParamName.WaitTime, frm.waitTime);
            }
        }

        /// <summary>
        /// Edit Command Action Record dialog.
        /// </summary>
        void editCommandAction(long id)
        {
            using (EditCommandActionForm frm = new EditCommandActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.edit(this, t) == DialogResult.OK)
                        {
                            long id2 = t.id;
                            string name = frm.actionName;
                            string desc = frm.actionDescription;
                            SelectionList sel = null;

                            // Repeats the rules of getCommandDetails inline; any change to how
                            // command parameters are built needs making in both places to keep
                            // added and edited actions alike.
                            ParamList pl = new ParamList(ParamName.Text, frm.commandText);
                            if (frm.deviceId == -1)
                            {
                                pl.Add(ParamName.IPAddress, frm.ipAddress);
                            }
                            else
                            {
                                sel = new SelectionList();
                                sel.Add(new SelectionItem(APIMessage.DestinationType.device, frm.deviceId));
                            }
                            pl.Add(ParamName.Port, frm.port);
                            pl.Add(ParamName.Protocol, frm.protocol);
                            if (frm.protocol == "TCP")
                            {
                                pl.Add(ParamName.WaitTime, frm.waitTime);
                            }

                            // The rebuilt parameter list and destination replace the stored ones
                            // under the same id.
                            if (!DB.updateAction(id2, name, desc, ActionKind.commandText, pl, sel))
                            {
                                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                                return;
                            }

                            loadList();
                            selectGridItem(id2);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        // ***
        // *** Pause Action Code ***
        // ***

        /// <summary>
        /// Adds a Pause Action.
        /// </summary>
        void addPauseAction()
        {
            using (EditPauseActionForm frm = new EditPauseActionForm())
            {
                if (frm.add(this) == DialogResult.OK)
                {
                    addPauseActionFromForm(frm);
                }
            }
        }

        /// <summary>
        /// Duplicates a Pause Action.
        /// </summary>
        /// <param name="id">The Action Id to duplicate.</param>
        void duplicatePauseAction(long id)
        {
            using (EditPauseActionForm frm = new EditPauseActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.duplicate(this, t) == DialogResult.OK)
                        {
                            addPauseActionFromForm(frm);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        void addPauseActionFromForm(EditPauseActionForm frm)
        {
            string name = frm.actionName;
            string desc = frm.actionDescription;
            // Pause actions store only a Duration and pass a null selection, as they have no
            // destinations.
            ParamList pl = new ParamList(ParamName.Duration, frm.duration);

            long id;
            if (!DB.addAction(name, desc, ActionKind.pause, pl, null, out id))
            {
                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                return;
            }

            loadList();
            selectGridItem(id);
        }

        /// <summary>
        /// Edit Pause Action Record dialog.
        /// </summary>
        void editPauseAction(long id)
        {
            using (EditPauseActionForm frm = new EditPauseActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.edit(this, t) == DialogResult.OK)
                        {
                            long id2 = t.id;
                            string name = frm.actionName;
                            string desc = frm.actionDescription;
                            // Same Duration-only parameter list as the add path, again with a null
                            // selection.
                            ParamList pl = new ParamList(ParamName.Duration, frm.duration);

                            if (!DB.updateAction(id2, name, desc, ActionKind.pause, pl, null))
                            {
                                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                                return;
                            }

                            loadList();
                            selectGridItem(id2);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        // ***
        // *** Email Action Code ***
        // ***

        /// <summary>
        /// Adds an Email Action.
        /// </summary>
        void addEmailAction()
        {
            using (EditEmailActionForm frm = new EditEmailActionForm())
            {
                if (frm.add(this) == DialogResult.OK)
                {
                    addNewEmailActionFromForm(frm);
                }
            }
        }

        /// <summary>
        /// Duplicates a Email Action.
        /// </summary>
        /// <param name="id">The Action Id to duplicate.</param>
        void duplicateEmailAction(long id)
        {
            using (EditEmailActionForm frm = new EditEmailActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.duplicate(this, t) == DialogResult.OK)
                        {
                            addNewEmailActionFromForm(frm);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new Email Action using the information entered in the EditEmailActionForm dialog.
        /// </summary>
        /// <param name="frm">The dialog_</param>
        void addNewEmailActionFromForm(EditEmailActionForm frm)
        {
            string name = frm.actionName;
            long id;
            string desc = frm.actionDescription;
            // Email actions store an EmailListId and no destinations, so the selection passed is
            // null.
            ParamList pl = new ParamList(ParamName.EmailListId, frm.emailListId);

            if (!DB.addAction(name, desc, ActionKind.email, pl, null, out id))
            {
                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                return;
            }

            loadList();
            selectGridItem(id);
        }

        /// <summary>
        /// Edit Email Action Record dialog.
        /// </summary>
        void editEmailAction(long id)
        {
            using (EditEmailActionForm frm = new EditEmailActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.edit(this, t) == DialogResult.OK)
                        {
                            long id2 = t.id;
                            string name = frm.actionName;
                            string desc = frm.actionDescription;
                            // Same single EmailListId parameter as the add path.
                            ParamList pl = new ParamList(ParamName.EmailListId, frm.emailListId);

                            if (!DB.updateAction(id2, name, desc, ActionKind.email, pl, null))
                            {
                                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                                return;
                            }

                            loadList();
                            selectGridItem(id2);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        // ***
        // *** SysCmd Action Code ***
        // ***

        /// <summary>
        /// Adds a SysCmd Action.
        /// </summary>
        void addSysCmdAction()
        {
            using (EditSysCmdActionForm frm = new EditSysCmdActionForm())
            {
                if (frm.add(this) == DialogResult.OK)
                {
                    addSysCmdActionFromForm(frm);
                }
            }
        }

        /// <summary>
        /// Duplicates a SysCmd Action.
        /// </summary>
        /// <param name="id">The Action Id to duplicate.</param>
        void duplicateSysCmdAction(long id)
        {
            using (EditSysCmdActionForm frm = new EditSysCmdActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.duplicate(this, t) == DialogResult.OK)
                        {
                            addSysCmdActionFromForm(frm);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        void addSysCmdActionFromForm(EditSysCmdActionForm frm)
        {
            string name;
            string desc;
            SelectionList sel;
            ParamList pl;

            getSysCmdDetails(frm, out name, out desc, out sel, out pl);

            long id;
            if (!DB.addAction(name, desc, ActionKind.syscmdText, pl, sel, out id))
            {
                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                return;
            }

            loadList();
            selectGridItem(id);
        }

        /// <summary>
        /// System command details hold only the name, description and command text; the selection
        /// is always null.
        /// </summary>
        void getSysCmdDetails(EditSysCmdActionForm frm, out string name, out string desc, out SelectionList sel, out ParamList pl)
        {
            name = frm.actionName;
            desc = frm.actionDescription;

            sel = null;
            pl = new ParamList(ParamName.Text, frm.commandText);
        }

        /// <summary>
        /// Edit SysCmd Action Record dialog.
        /// </summary>
        void editSysCmdAction(long id)
        {
            using (EditSysCmdActionForm frm = new EditSysCmdActionForm())
            {
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    try
                    {
                        action t = db.actions.Single(z => z.id == id);
                        if (frm.edit(this, t) == DialogResult.OK)
                        {
                            long id2 = t.id;
                            string name = frm.actionName;
                            string desc = frm.actionDescription;
                            SelectionList sel = null;

                            // Built the same way as in getSysCmdDetails, with sel left null.
                            ParamList pl = new ParamList(ParamName.Text, frm.commandText);

                            if (!DB.updateAction(id2, name, desc, ActionKind.syscmdText, pl, sel))
                            {
                                MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                                return;
                            }

                            loadList();
                            selectGridItem(id2);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageDetailForm.ShowError(Properties.Resources.err_ActionCouldNotBeUpdated, ex.Message, new ErrorInfo(ex));
                    }
                }
            }
        }

        #endregion
    }
}
