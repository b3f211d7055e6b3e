/*
 * Shows every audio sequence in the database in a sortable grid and lets the user add, duplicate,
 * edit, delete and play them. Toolbar buttons, row double-clicks and the grid's edit, delete and
 * insert keys all lead into the same action methods. Each action that changes data reloads the
 * whole list through loadList, which keeps the current sort and selection, and then raises a
 * database-changed notification for the audio sequences table. updateControlStates ties the
 * buttons to how many rows are selected. The window size is restored when the form is built and
 * saved when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor {
    public partial class EditAudioSequencesForm : Form {
        /// <summary>
        /// These strings are the GridData property names the designer columns bind to through
        /// DataPropertyName, and also the keys of the default width table, so both must change
        /// together.
        /// </summary>
        private const string colName = "col_Name";
        private const string colDescription = "col_Description";
        private const string colPriority = "col_Priority";

        /// <summary>
        /// One grid row. id is a plain field with no column, so it stays hidden but lets each
        /// action find the matching database record.
        /// </summary>
        internal class GridData {
            public long id;

            public string col_Name { get; set; }
            public string col_Priority { get; set; }
            public string col_Description { get; set; }
        }

        /// <summary>
        /// Default widths handed to the grid in the constructor; only the description column is set
        /// to fill.
        /// </summary>
        private CDataGridView.DataGridColumnWidths columnWidths = new CDataGridView.DataGridColumnWidths {
            { colName, new CDataGridView.DataGridColumnSizeInfo {width = 120, fill = false, fillProportion = 100}},
            { colPriority, new CDataGridView.DataGridColumnSizeInfo {width = 60, fill = false, fillProportion = 100}},
            { colDescription, new CDataGridView.DataGridColumnSizeInfo {width = 55, fill = true, fillProportion = 100}},
        };

        /// <summary>
        /// The list the grid is bound to. The action methods read data[row index], which relies on
        /// the grid rows being in the same order as this list.
        /// </summary>
        private SortableBindingList<GridData> data = new SortableBindingList<GridData>();

        /// <summary>
        /// AutoGenerateColumns is switched off before DataSource is set, so only the three designer
        /// columns appear. The saved window size is looked up by the form's Name, with the designer
        /// size passed along.
        /// </summary>
        public EditAudioSequencesForm() {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            Size = AppOptions.windowSize(this.Name, Size);

            grid.AutoGenerateColumns = false;
            grid.setDefaultColumnWidths(columnWidths);
            grid.DataSource = data;
        }

        /// <summary>
        /// The list is filled on Load, and button states are set afterwards so they match the
        /// selection made while loading.
        /// </summary>
        private void EditAudioSequencesForm_Load(object sender, EventArgs e) {
            loadList();
            updateControlStates();
            grid.Focus();
        }

        /// <summary>
        /// Only a normal-state size is stored, so a maximized or minimized window does not
        /// overwrite the remembered size.
        /// </summary>
        private void EditAudioSequencesForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (WindowState == FormWindowState.Normal) {
                AppOptions.saveWindowSize(this.Name, Size);
            }
        }

        private void addButton_Click(object sender, EventArgs e) {
            addAudioSequence();
        }

        private void editBttn_Click(object sender, EventArgs e) {
            editSelectedAudioSequence();
        }

        private void deleteBttn_Click(object sender, EventArgs e) {
            deleteSelectedAudioSequence();
        }

        private void grid_SelectionChanged(object sender, EventArgs e) {
            updateControlStates();
        }

        /// <summary>
        /// A row index of -1 is the header row, where a double-click should not open the editor.
        /// </summary>
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex > -1) {
                editSelectedAudioSequence();
            }
        }

        private void duplicateBttn_Click(object sender, EventArgs e) {
            duplicateSelectedAudioSequence();
        }

        private void testBttn_Click(object sender, EventArgs e) {
            testSelectedSequence();
        }

        /// <summary>
        /// The grid keys go through PerformClick on the toolbar buttons, so keyboard and toolbar
        /// use one path.
        /// </summary>
        private void grid_DeleteKeyDown(object sender, EventArgs e) {
            deleteBttn.PerformClick();
        }

        private void grid_EditKeyDown(object sender, EventArgs e) {
            editBttn.PerformClick();
        }

        private void grid_InsertKeyDown(object sender, EventArgs e) {
            addButton.PerformClick();
        }

        /// <summary>
        /// The stored integer priority is cast to Priority.Level and shown by name; a value with no
        /// named member would show as its number.
        /// </summary>
        private GridData makeGridDataItem(audiosequence s) {
            GridData g = new GridData {
                col_Name = s.name,
                col_Description = s.description,
                col_Priority = ((Priority.Level)s.priority).ToString(),
                id = s.id
            };
            return g;
        }

        /// <summary>
        /// A fresh data context is opened and disposed here. Each row copies only display text and
        /// the id, so no entity outlives the context.
        /// </summary>
        private void loadList() {
            using (var db = new conductorDataContext(DB.connectionString)) {
                List<GridData> q = new List<GridData>();
                foreach (var s in db.audiosequences) {
                    var d = makeGridDataItem(s);
                    q.Add(d);
                }
                setGridData(q);
            }
        }

        /// <summary>
        /// Replaces the rows while keeping the user's view: the selected id and sort are captured
        /// first, then reapplied. With no earlier sort, the first column is sorted ascending; with
        /// no selection, id is -1, which selects the first row.
        /// </summary>
        private void setGridData(IEnumerable<GridData> q) {
            long id;
            if (grid.SelectedRows.Count > 0) {
                id = data[grid.SelectedRows[0].Index].id;
            } else {
                id = -1;
            }
            ListSortDirection sortDirection;
            if (grid.SortOrder == SortOrder.Descending) {
                sortDirection = ListSortDirection.Descending;
            } else {
                // default to ascending sort.
                sortDirection = ListSortDirection.Ascending;
            }
            DataGridViewColumn sortColumn;
            if (grid.SortedColumn == null) {
                sortColumn = grid.Columns[0];
            } else {
                sortColumn = grid.SortedColumn;
            }
            // The bound list is cleared and refilled in place, so the grid's DataSource keeps
            // pointing at the same object.
            data.Clear();
            foreach (var d in q) {
                data.Add(d);
            }
            grid.Sort(sortColumn, sortDirection);
            selectGridItem(id);
        }

        /// <summary>
        /// Edit, duplicate and test need exactly one selected row; delete is enabled for one or
        /// more.
        /// </summary>
        private void updateControlStates() {
            int k = grid.SelectedRows.Count;
            editBttn.Enabled = (k == 1);
            deleteBttn.Enabled = (k > 0);
            duplicateBttn.Enabled = (k == 1);
            testBttn.Enabled = (k == 1);
        }

        /// <summary>
        /// An id below zero means select the first row, and an empty list returns with nothing
        /// selected. An id that is not found, such as one just deleted, leaves no row selected.
        /// </summary>
        private void selectGridItem(long id) {
            grid.ClearSelection();
            if (id < 0) {
                if (data.Count > 0) {
                    id = data[0].id;
                } else {
                    // no other sequences available to select.
                    return;
                }
            }
            for (int i = 0; i < data.Count; i++) {
                if (data[i].id == id) {
                    grid.Rows[i].Selected = true;
                    grid.Rows[i].Cells[0].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// The entity is loaded in a context that stays open while the dialog is shown, so the
        /// edited values are written onto a tracked entity and saved by SubmitChanges.
        /// </summary>
        private void editSelectedAudioSequence() {
            if (grid.SelectedRows.Count != 1) {
                return;
            }
            int rowIndex = grid.SelectedRows[0].Index;
            long seqId = data[rowIndex].id;
            using (EditAudioSequenceForm f = new EditAudioSequenceForm()) {
                using (var db = new conductorDataContext(DB.connectionString)) {
                    var q = (from s in db.audiosequences where s.id == seqId select s).SingleOrDefault();
                    if (q == null) {
                        // should not happen, really.
                        return;
                    }
                    if (f.edit(this, q) == DialogResult.OK) {
                        q.name = f.sequenceName;
                        q.description = DB.nullIfEmpty(f.description);
                        q.priority = (int)f.priority;
                        q.repeats = f.playCount;

                        // Clearing the set alone would only detach the old steps;
                        // DeleteAllOnSubmit makes SubmitChanges remove those rows, so the new
                        // steps replace them.
                        db.audiosequencesteps.DeleteAllOnSubmit(q.audiosequencesteps);
                        q.audiosequencesteps.Clear();

                        var s = f.steps;
                        // Steps are numbered by their position in the dialog's list; three steps
                        // get step numbers 0, 1 and 2.
                        for (int i = 0; i < s.Count; i++) {
                            var step = new audiosequencestep {
                                kind = (int)(s[i].kind),
                                filename = s[i].fileName,
                                duration = s[i].duration,
                                stepnumber = i
                            };
                            q.audiosequencesteps.Add(step);
                        }
                        try {
                            db.SubmitChanges();
                        } catch (Exception exc) {
                            MessageDetailForm.ShowError(Properties.Resources.err_AudioSequenceCouldNotBeChanged,
                                                        exc.Message,
                                                        new ErrorInfo(exc));
                        }
                        // The list is reloaded after the save attempt whether or not it succeeded,
                        // so the grid shows what the database holds.
                        loadList();
                        NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.AudioSequences);
                    }
                }
            }
        }

        /// <summary>
        /// DB.addAudioSequence returns the new record's id, which is selected after the reload
        /// instead of the row selected before.
        /// </summary>
        private void addAudioSequence() {
            using (EditAudioSequenceForm f = new EditAudioSequenceForm()) {
                if (f.add(this) == DialogResult.OK) {
                    string name = f.sequenceName;
                    string description = f.description;
                    var priority = f.priority;
                    int playCount = f.playCount;
                    long id;
                    if (!DB.addAudioSequence(name, description, priority, playCount, f.steps, out id)) {
                        DialogHelpers.DBErrorDialogWithDetail(Properties.Resources.err_AudioSequenceCouldNotBeAdded);
                        return;
                    }
                    loadList();
                    selectGridItem(id);
                    NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.AudioSequences);
                }
            }
        }

        /// <summary>
        /// The source record is only used to fill the dialog; the result is saved as a new record
        /// and the source is left unchanged.
        /// </summary>
        private void duplicateSelectedAudioSequence() {
            if (grid.SelectedRows.Count != 1) {
                return;
            }
            int rowIndex = grid.SelectedRows[0].Index;
            long srcId = data[rowIndex].id;
            using (EditAudioSequenceForm f = new EditAudioSequenceForm()) {
                using (var db = new conductorDataContext(DB.connectionString)) {
                    var q = (from s in db.audiosequences where s.id == srcId select s).SingleOrDefault();
                    if (q == null) {
                        return;
                    }
                    if (f.duplicate(this, q) == DialogResult.OK) {
                        string name = f.sequenceName;
                        string description = f.description;
                        var priority = f.priority;
                        int playCount = f.playCount;
                        long id;
                        if (!DB.addAudioSequence(name, description, priority, playCount, f.steps, out id)) {
                            DialogHelpers.DBErrorDialogWithDetail(Properties.Resources.err_AudioSequenceCouldNotBeAdded);
                            return;
                        }
                        loadList();
                        selectGridItem(id);
                        NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.AudioSequences);
                    }
                }
            }
        }

        /// <summary>
        /// A sequence still in use is not deleted; DB.audioSequenceInUse fills in the name of one
        /// alarm, which is shown in the error.
        /// </summary>
        private void deleteSelectedAudioSequence() {
            if (grid.SelectedRows.Count != 1) {
                return;
            }

            int rowIndex = grid.SelectedRows[0].Index;
            string name = data[rowIndex].col_Name;
            long id = data[rowIndex].id;
            string sampleAlarmName = "";
            if (DB.audioSequenceInUse(id, ref sampleAlarmName)) {
                Dialogs.error(Conductor.Properties.Resources.err_AudioSequenceInUse, sampleAlarmName);
                return;
            }

            if (Dialogs.confirm(Conductor.Properties.Resources.dlg_ConfirmDeleteAudioSequence, name)) {
                if (!DB.deleteAudioSequence(id)) {
                    DialogHelpers.DBErrorDialogWithDetail(Properties.Resources.err_AudioSequenceCouldNotBeDeleted);
                    return;
                }

                // The reload looks for the deleted id, does not find it, and so leaves no row
                // selected.
                loadList();
                NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.AudioSequences);
            }
        }

        /// <summary>
        /// Only the id is passed; the player dialog is shown modally and disposed when it closes.
        /// </summary>
        private void testSelectedSequence() {
            if (grid.SelectedRows.Count != 1) {
                return;
            }
            int rowIndex = grid.SelectedRows[0].Index;
            long id = data[rowIndex].id;
            using (PlayAudioSequenceForm f = new PlayAudioSequenceForm()) {
                f.ShowDialog(this, id);
            }
        }
    }
}
