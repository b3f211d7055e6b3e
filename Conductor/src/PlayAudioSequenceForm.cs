/*
 * Dialog that lists the devices read from the database in a filterable, sortable grid and plays a
 * sequence on the selected device. The caller passes the sequence id through the ShowDialog
 * overload before the modal loop starts. The Play button sends a play command and records the
 * returned session id. Status updates from the global background updater end playback in the UI
 * once that session id no longer appears among the active sessions. Closing the form unsubscribes
 * from those updates and saves the selected device id, which the Load handler uses to reselect
 * that device the next time the dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using ServerInterface;
using Solmevo.Utility;

namespace Conductor
{
    public partial class PlayAudioSequenceForm : Form {
        private const String colName = "col_Name";
        private const String colLocation = "col_Location";

        /// <summary>
        /// Kept in a field so that FormClosing removes the same handler that the constructor added.
        /// </summary>
        private ActivityBackgroundUpdater.StatusChangeEventHandler statusChanges;
        /// <summary>
        /// The Name column keeps a fixed width of 150, and the Location column fills whatever width
        /// is left in the grid.
        /// </summary>
        private CDataGridView.DataGridColumnWidths columnWidths = new CDataGridView.DataGridColumnWidths() {
            { colName, new CDataGridView.DataGridColumnSizeInfo() { width = 150, fill = false, fillProportion = 100 } },
            { colLocation, new CDataGridView.DataGridColumnSizeInfo() { width = 150, fill = true, fillProportion = 100 } },
        };
        private long sequenceId;
        /// <summary>
        /// Zero means nothing is playing; play sets it, playingStopped clears it, and
        /// activityStatusChanges ignores updates while it is zero.
        /// </summary>
        private long sessionId;

        private FilterView filterView;
        /// <summary>
        /// Bound as the grid's DataSource; the code gets a row's device by reading data at that
        /// row's index.
        /// </summary>
        private SortableBindingList<DeviceGridData> data = new SortableBindingList<DeviceGridData>();

        public PlayAudioSequenceForm() {
            InitializeComponent();
            AppTheme.SetThemeFont(this);

            deviceGrid.AutoGenerateColumns = false;
            deviceGrid.setDefaultColumnWidths(columnWidths);
            deviceGrid.DataSource = data;

            statusChanges = activityStatusChanges;
            // The subscription lasts until FormClosing, and the handler changes controls only
            // through Invoke.
            ActivityBackgroundUpdater.global.OnStatusChange += statusChanges;
        }

        /// <summary>
        /// sequenceId has to be set before the modal loop starts, because play reads it when the
        /// user clicks Play.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window parent, long seqId) {
            sequenceId = seqId;
            return ShowDialog(parent);
        }

        /// <summary>
        /// filterView is created here, so setupFilters, which registers its events, must run after
        /// this point and before any filtering happens.
        /// </summary>
        private void PlayAudioSequenceForm_Load(object sender, EventArgs e) {
            filterView = new FilterView();
            filterView.Width = 200;
            ToolStripControlHost tool = new ToolStripControlHost(filterView);

            toolbar.SuspendLayout();
            toolbar.Items.Add(tool);
            toolbar.ResumeLayout();

            setupFilters();
            loadDeviceList();

            deviceGrid.Focus();

            // reselect the device that was last used
            long id = AppOptions.lastUsedId("PlayAudioSequence");
            // Only a positive stored id is treated as a previously used device.
            if (id > 0) {
                selectGridItem(id);
            }
        }

        private void filterView_OnFilterCancelled(object sender, FilterEventArgs e) {
            loadDeviceList();
        }

        /// <summary>
        /// criteriaIndex follows the header order set in setupFilters, 0 for Name and 1 for
        /// Location. Any operator other than Contains is treated as a prefix match, so with the
        /// text "lob", Contains matches "Main Lobby" but the prefix test does not.
        /// </summary>
        private void filterView_OnFilterActivated(object sender, FilterEventArgs e) {

            Func<device, bool> fi = null;

            switch (e.criteriaIndex) {
                case 0: // Name
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains) {
                        fi = (x) => x.devicename.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1;
                    } else {
                        fi = (x) => x.devicename.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase);
                    }
                    break;

                case 1: // Location
                    if (e.filterOperator == FilterEventArgs.FilterOperator.Contains) {
                        // A device with no location never matches a Location filter.
                        fi = (x) => (x.location != null) && (x.location.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1);
                    } else {
                        fi = (x) => (x.location != null) && (x.location.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase));
                    }
                    break;

                default:
                    fi = null;
                    break;
            }

            loadDeviceList(fi);
        }

        private void deviceGrid_KeyDown(object sender, KeyEventArgs e) {
            // F3 moves focus to the filter box, and SuppressKeyPress stops the grid from also
            // handling the key.
            if (e.KeyCode.Equals(Keys.F3)) {
                e.SuppressKeyPress = true;
                filterView.Focus();
            }
        }

        private void deviceGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A RowIndex of -1 is the column header, so double-clicking a header does not start
            // playback.
            if (e.RowIndex > -1) {
                playBttn.PerformClick();
            }
        }

        private void playBttn_Click(object sender, EventArgs e) {
            play();
        }

        private void stopBttn_Click(object sender, EventArgs e) {
            stop();
        }

        private void PlayAudioSequenceForm_FormClosing(object sender, FormClosingEventArgs e) {
            ActivityBackgroundUpdater.global.OnStatusChange -= statusChanges;

            if (deviceGrid.SelectedRows.Count > 0) { // save the last deviceGrid row selected
                AppOptions.saveLastUsedId("PlayAudioSequence", data[deviceGrid.SelectedRows[0].Index].id);
            }
        }

        // ******************************************************************* 
        // various device grid functions:
        // *******************************************************************

        internal class DeviceGridData {
            /// <summary>
            /// The property names match the columns' DataPropertyName values. id is a field rather
            /// than a property, so the grid never shows it as a column.
            /// </summary>
            public string col_Name { get; set;  }
            public string col_Location { get; set; }
            public long id;
        }

        private DeviceGridData makeGridDataItem(device z) {
            DeviceGridData k = new DeviceGridData() {
                col_Name = z.devicename,
                col_Location = z.location,
                id = z.id,
            };

            return k;
        }

        /// <summary>
        /// Reloads every device, replacing the grid contents while setGridData keeps the current
        /// sort and selection.
        /// </summary>
        private void loadDeviceList() {

            using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString)) {

                List<DeviceGridData> tmp = new List<DeviceGridData>();

                foreach (device i in dataContext.devices) {

                    DeviceGridData dg = makeGridDataItem(i);
                    tmp.Add(dg);
                }

                setGridData(tmp);
            }
        }

        private void loadDeviceList(Func<device, bool> predicate) {

            using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString)) {

                // Because the predicate is a Func rather than an expression, this Where runs in
                // memory, so all devices are read and then filtered.
                IEnumerable<device> q = dataContext.devices.Where(predicate);

                List<DeviceGridData> tmp = new List<DeviceGridData>();

                foreach (device i in q) {

                    DeviceGridData dg = makeGridDataItem(i);
                    tmp.Add(dg);
                }

                setGridData(tmp);
            }
        }

        // handles unselecting currently selected row and selecting the row for 
        // the id that is passed in
        private void selectGridItem(long id) {

            deviceGrid.ClearSelection();

            // A negative id, which setGridData passes when nothing was selected, selects the first
            // row instead. An id that matches no row leaves nothing selected.
            if (id < 0) {
                if (data.Count > 0) {
                    id = data[0].id;
                } else {
                    return;
                }
            }

            for (int i = 0; i < data.Count; i++) {
                if (data[i].id == id) {

                    deviceGrid.Rows[i].Selected = true;
                    deviceGrid.Rows[i].Cells[0].Selected = true;
                    return;
                }
            }
        }

        private void setGridData(IEnumerable<DeviceGridData> q) {
            // The selected id is read before data.Clear, because clearing the list drops the
            // selection.
            long selectedId = -1;

            if (deviceGrid.SelectedRows.Count > 0) {
                selectedId = data[deviceGrid.SelectedRows[0].Index].id;
            }

            ListSortDirection sdir;
            // Keeps the user's sort across reloads and falls back to ascending order on the first
            // column (Name) when the grid is unsorted.
            if (deviceGrid.SortOrder == SortOrder.Descending) {
                sdir = ListSortDirection.Descending;
            } else {
                sdir = ListSortDirection.Ascending;
            }

            System.Windows.Forms.DataGridViewColumn sortCol;
            if (deviceGrid.SortedColumn == null) {
                sortCol = deviceGrid.Columns[0];
            } else {
                sortCol = deviceGrid.SortedColumn;
            }

            data.Clear();
            foreach (DeviceGridData i in q) {
                data.Add(i);
            }

            deviceGrid.Sort(sortCol, sdir);

            selectGridItem(selectedId);
        }

        // ******************************************************************* 

        private void setupFilters() {
            // add filter criteria columns:
            int idx = 0;
            // The order of these headers sets the criteriaIndex values handled in
            // filterView_OnFilterActivated.
            String[] colHeaders = new String[2];
            colHeaders[idx++] = deviceGrid.Columns[0].HeaderText;
            colHeaders[idx++] = deviceGrid.Columns[1].HeaderText;

            filterView.setCriteriaItems(colHeaders);

            // register the filter events:
            filterView.OnFilterActivated += new FilterView.FilterActivateHandler(filterView_OnFilterActivated);
            filterView.OnFilterCancelled += new FilterView.CancelFilterHandler(filterView_OnFilterCancelled);
        }

        private void play() {

            // With no row selected, clicking Play does nothing.
            if (deviceGrid.SelectedRows.Count < 1) {
                return;   // no paging device selected
            }

            long deviceId = data[deviceGrid.SelectedRows[0].Index].id;

            PlayCommand command = new PlayCommand(sequenceId, deviceId);
            APIMessage.ErrorCodes result = command.send(true);

            // On failure an error is shown, sessionId is not changed and the controls stay as they
            // were.
            if (result != APIMessage.ErrorCodes.NoError) {
                // error sending message
                String msg = Properties.Resources.err_CannotPlaySoundSequence;
                ErrorHandler.displayError(command, msg);
                return;
            } else {
                // no error sending message;
                sessionId = command.sessionId;
				// While playing, the device list and the Play button are disabled so that only
				// Stop can act.
				gridPanel.Enabled = false;
				playBttn.Enabled = false;
				stopBttn.Enabled = true;
            }
        }

        private void stop() {

            // The UI is reset right after the stop command is sent, without waiting for a status
            // update.
            new StopSessionCommand(sessionId).send();
			playingStopped();
        }

		private void playingStopped() {

			gridPanel.Enabled = true;
			playBttn.Enabled = true;
			stopBttn.Enabled = false;
			// Resetting to zero makes activityStatusChanges ignore further status updates.
			sessionId = 0;
        }

        // ***********
        // callbacks
        // ***********

        private void activityStatusChanges(StatusCommand.Status status) {

            // If the recorded session is missing from status.sessions, playback has ended, and the
            // UI reset is passed to the form's thread through Invoke.
            if (sessionId != 0) {

                foreach (StatusCommand.Status.SessionInfo i in status.sessions) {
                    if (i.id == sessionId) {
                        return;
                    }
                }

                playingStoppedCallback d = playingStopped;
                Invoke(d);
            }
        }

        /// <summary>
        /// Delegate type for handing playingStopped to Invoke.
        /// </summary>
        private delegate void playingStoppedCallback();
    }
}
