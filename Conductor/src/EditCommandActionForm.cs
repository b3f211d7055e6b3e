/*
 * Dialog for creating or changing a command action: its name, description, command text,
 * destination device or IP address and port, protocol, and TCP wait time. Callers open it through
 * edit, duplicate or add. Each of these fills the destination combo before showing the dialog
 * modally. After OK, callers read the trimmed values back through the read-only properties.
 * okBttn_Click checks the name, the command text and name uniqueness against DB before closing
 * with OK. The gear button opens a menu whose items run helper dialogs and replace the command
 * text with a built "#PUB" string.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor {
    public partial class EditCommandActionForm : Form {
        public EditCommandActionForm() {
            InitializeComponent();
            AppTheme.SetThemeFont(this);

            // Replaces the designer's default address with this machine's address, so a fresh
            // dialog starts pointing at itself.
            ipEdit.Value = IPAddressAdditions.ourIPAddress();
        }

        public string actionName {
            get {  return nameEdit.Text.Trim(); }
        }

        public string actionDescription {
            get { return descriptionEdit.Text.Trim(); }
        }

        public string commandText {
            get { return commandEdit.Text.Trim(); }
        }

        /// <summary>
        /// Index 0 is the "Specified IP Address..." entry and -1 means nothing is selected, so both
        /// return -1. Any other index returns the selected device's id.
        /// </summary>
        public long deviceId {
            get { return (destCombo.SelectedIndex < 1? -1 : ((RecordData)destCombo.SelectedItem).id); }
        }

        public string ipAddress {
            get { return ipEdit.Value; }
        }

        /// <summary>
        /// portEdit is limited to 1–65535, so the cast always fits.
        /// </summary>
        public int port {
            get { return (int)portEdit.Value; }
        }

        public string protocol {
            get { return (tcpRadio.Checked? "TCP" : "UDP"); }
        }

        /// <summary>
        /// The value is returned even when the field is disabled for UDP.
        /// </summary>
        public int waitTime {
            get { return (int)waitTimeEdit.Value; }
        }
 
        /// <summary>
        /// Sets editing and originalName so that okBttn_Click lets the action keep its own name.
        /// The combo must be loaded before editOrDuplicate, because selectDest searches its items.
        /// </summary>
        public DialogResult edit(IWin32Window owner, action act) {
            editing = true;

            originalName = act.name;

            loadDestCombo();

            editOrDuplicate(act);

            return ShowDialog(owner);
        }

        /// <summary>
        /// editing stays false here, so saving a duplicate under the source action's name is
        /// rejected as already existing.
        /// </summary>
        public DialogResult duplicate(IWin32Window owner, action act) {
            Text = Properties.Resources.cap_DuplicateAction;

            pictureBox.Image = Properties.Resources.duplicate_action;

            loadDestCombo();

            editOrDuplicate(act);

            return ShowDialog(owner);
        }

        public DialogResult add(IWin32Window owner) {
            Text = Properties.Resources.cap_AddAction;

            pictureBox.Image = Properties.Resources.add_action;
            ipEdit.Value = IPAddressAdditions.ourIPAddress();

            loadDestCombo();

            // Selecting index 0 picks the specified-IP entry, which enables the IP and port
            // fields.
            destCombo.SelectedIndex = 0;     // set this after filling out the combo box

            return ShowDialog(owner);
        }

        private void EditCommandActionForm_Load(object sender, EventArgs e) {
            // Runs once more at load so the enabled state matches the values set before
            // ShowDialog.
            updateControlStates();
        }

        /// <summary>
        /// Returning early leaves DialogResult unset, so the modal dialog stays open. When editing,
        /// keeping the name "Lights" skips the DB check. Renaming it to "Fan" while "Fan" exists
        /// shows the error.
        /// </summary>
        private void okBttn_Click(object sender, EventArgs e) {
            if (actionName == "") {
                Dialogs.error(Properties.Resources.err_ActionNameRequired, nameEdit);
                return;
            } else if (commandText == "") {
                Dialogs.error(Properties.Resources.err_ActionCommandRequired, commandEdit);
                return;
            } else if (!editing && DB.actionExists(actionName)) {
                Dialogs.error(Properties.Resources.err_ActionAlreadyExists, nameEdit);
                return;
            } else if (editing && (actionName != originalName && DB.actionExists(actionName))) {
                Dialogs.error(Properties.Resources.err_ActionAlreadyExists, nameEdit);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void destCombo_SelectedIndexChanged(object sender, EventArgs e) {
            updateControlStates();
        }

        private void tcpRadio_CheckedChanged(object sender, EventArgs e) {
            updateControlStates();
        }

        private void udpRadio_CheckedChanged(object sender, EventArgs e) {
            updateControlStates();
        }

        private void editorBttn_Click(object sender, EventArgs e) {
            showActionMenu();
        }

        private void displayTextItem_Click(object sender, EventArgs e) {
            using (var dtbf = new DisplayTextForm()) {
                if (dtbf.ShowDialog(this) == DialogResult.OK) {
                    commandEdit.Text = makeDisplayTextCommand(dtbf.screen, dtbf.message,
                        dtbf.priority, dtbf.timeout);
                }
            }
        }

        private void storeTextItem_Click(object sender, EventArgs e) {
            using (var f = new StoredTextForm()) {
                if (f.ShowDialog(this) == DialogResult.OK) {
                    commandEdit.Text = makeStoreTextCommand(f.message, f.storageLocation);
                }
            }
        }

        private void clearTextItem_Click(object sender, EventArgs e) {
            using (var f = new ClearStoredForm()) {
                if (f.ShowDialog(this) == DialogResult.OK) {
                    commandEdit.Text = makeClearStoredCommand(f.storageLocation);
                }
            }
        }

        private void displayStoredText_Click(object sender, EventArgs e) {
            using (var dsbf = new DisplayStoredForm()) {
                if (dsbf.ShowDialog(this) == DialogResult.OK) {
                    // Type 1 in the F field selects stored text.
                    commandEdit.Text = makeDisplayStoredCommand(dsbf.screen, 1, dsbf.storageLocation,
                        dsbf.priority, dsbf.timeout);
                }
            }
        }

        private void displayGraphicItem_Click(object sender, EventArgs e) {
            using (var dsbf = new DisplayStoredForm()) {
                if (dsbf.ShowDialog(this) == DialogResult.OK) {
                    // Type 2 in the F field selects a stored graphic.
                    commandEdit.Text = makeDisplayStoredCommand(dsbf.screen, 2, dsbf.storageLocation,
                        dsbf.priority, dsbf.timeout);
                }
            }
        }


        /// <summary>
        /// Each parameter falls back to a default when absent: IP "", port 1000, text "", wait 400,
        /// protocol "TCP". Only the first destination link is used. Assigning a stored port or wait
        /// time outside the NumericUpDown range throws ArgumentOutOfRangeException.
        /// </summary>
        private void editOrDuplicate(action act) {
            nameEdit.Text = act.name;
            descriptionEdit.Text = act.description;

            ipEdit.Value = DB.getActionParamValue(act, ParamName.IPAddress, "");
            // If the linked device id is not in the combo, selectDest changes nothing and the
            // selection stays at -1 from the clear.
            if (act.actiondestlinks == null || act.actiondestlinks.Count < 1)
                destCombo.SelectedIndex = 0;
            else
                selectDest(act.actiondestlinks[0].destid);
            portEdit.Value = DB.getActionParamValue(act, ParamName.Port, 1000L);
            commandEdit.Text = DB.getActionParamValue(act, ParamName.Text, "");
            waitTimeEdit.Value = DB.getActionParamValue(act, ParamName.WaitTime, 400L);

            string protocol = DB.getActionParamValue(act, ParamName.Protocol, "TCP");
            // Any protocol value other than exactly "TCP" is shown as UDP.
            tcpRadio.Checked = (protocol == "TCP");
            udpRadio.Checked = !tcpRadio.Checked;
        }

        /// <summary>
        /// IP and port are editable only for the specified-IP entry, and the wait time only for
        /// TCP.
        /// </summary>
        private void updateControlStates() {
            ipEdit.Enabled = (destCombo.SelectedIndex == 0);
            portEdit.Enabled = (destCombo.SelectedIndex == 0);

            waitTimeEdit.Enabled = tcpRadio.Checked;
            waitTimeLabel.Enabled = waitTimeEdit.Enabled;
            millisecondsLabel.Enabled = waitTimeEdit.Enabled;
        }

        private void loadDestCombo() {
            destCombo.BeginUpdate();
            try {
                destCombo.Items.Clear();

                // The placeholder id -1 matches what deviceId returns for index 0.
                destCombo.Items.Add(new RecordData(-1L, "Specified IP Address..."));

                // Devices are listed by name and the context is disposed after loading.
                // BeginUpdate/EndUpdate wrap the refill, and finally ensures EndUpdate runs even
                // if the query throws.
                using (var dsCtx = new conductorDataContext(DB.connectionString)) {
                    var devices = dsCtx.devices.OrderBy(d => d.devicename);
                    foreach (var dev in devices) {
                        destCombo.Items.Add(new RecordData(dev.id, dev.devicename));
                    }
                }
            } finally {
                destCombo.EndUpdate();
            }
        }

        /// <summary>
        /// Matches by id; if no item matches, the current selection is left as it is.
        /// </summary>
        private void selectDest(long id) {
            foreach (Object item in destCombo.Items) {
                var rd = item as RecordData;
                if (rd != null && rd.id == id) {
                    destCombo.SelectedItem = rd;
                    return;
                }
            }
        }

        private void showActionMenu() {
            int left = actionBttn.Left;
            int top = actionBttn.Top + actionBttn.Height;

            var p = new System.Drawing.Point(left, top);
            // ContextMenuStrip.Show(Point) expects screen coordinates, so the button's bottom-left
            // corner is converted from client coordinates.
            p = this.PointToScreen(p);

            actionMenu.Show(p);
        }

        /// <summary>
        /// For example, screen 2, type 1, location 5, priority 3, timeout 10 gives
        /// "#PUB2[F1,L5,P3,T10];".
        /// </summary>
        private string makeDisplayStoredCommand(int screen, int type, int location, int priority, int timeout) {
            string cmd = "#PUB" + screen.ToString()
                + "[F" + type.ToString()
                + ",L" + location.ToString()
                + ",P" + priority.ToString()
                + ",T" + timeout.ToString()
                + "];";

            return cmd;
        }

        /// <summary>
        /// Builds a store command with empty text at the location. For example, location 4 gives
        /// "#PUB1[F1,L4,''];".
        /// </summary>
        private string makeClearStoredCommand(int location) {
            string cmd = "#PUB1"
                + "[F1"
                + ",L" + location.ToString()
                + ",'']"
                + ";";

            return cmd;
        }

        /// <summary>
        /// The message is placed verbatim between single quotes. For example, screen 1, priority 2,
        /// timeout 30, "Hi" gives "#PUB1[P2,T30,'Hi'];".
        /// </summary>
        private string makeDisplayTextCommand(int screen, string message, int priority, int timeout) {
            string cmd = "#PUB" + screen.ToString()
                + "[P" + priority.ToString()
                + ",T" + timeout.ToString()
                + ",'" + message + "']"
                + ";";

            return cmd;
        }

        /// <summary>
        /// For example, "Hello" at location 3 gives "#PUB1[F1,L3,'Hello'];".
        /// </summary>
        private string makeStoreTextCommand(string message, int location) {
            string cmd = "#PUB1"
                + "[F1"
                + ",L" + location.ToString()
                + ",'" + message + "']"
                + ";";

            return cmd;
        }


        #region Private Fields

        /// <summary>
        /// True only after edit, and it chooses which uniqueness rule okBttn_Click applies.
        /// </summary>
        private bool editing = false;

        /// <summary>
        /// The action's name as loaded by edit, compared against the current name to allow an
        /// unchanged name.
        /// </summary>
        private string originalName = "";

        #endregion

    }
}
