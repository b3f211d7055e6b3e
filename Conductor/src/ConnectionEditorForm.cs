/*
 * The dialog moves values between the edited ServerInfo entries and the edit boxes in two steps:
 * storeFields writes the boxes into the entry in current, then showFields points current at the
 * selected entry and fills the boxes. The selection and list changes that the code makes either
 * follow that order or set the loading flag, so the change handlers skip them. okBttn_Click checks
 * each entry's name and database address, then the login fields, and only then writes the whole
 * list and the login values back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;
using ServerInfo = Conductor.AppOptions.ServerInfo;

namespace Conductor
{
    /// <summary>
    /// Login dialog: edits the server entries of AppOptions.servers, picks the one to connect to
    /// (AppOptions.lastSelectedServer) and takes the user name and password. The list holds
    /// copies, so AppOptions changes only on OK (MainForm.promptForConnectionDetails then
    /// retries the connection; Cancel exits the program).
    /// </summary>
    public partial class ConnectionEditorForm : Form
    {
        /// <summary>
        /// The entry whose values the boxes show; null when nothing is selected.
        /// </summary>
        private ServerInfo current;
        /// <summary>
        /// Set while the code itself changes boxes or list items, so the change handlers do not
        /// store half-loaded fields or rename entries.
        /// </summary>
        private bool loading;
        /// <summary>
        /// The network scan runs at most once per dialog, even when it fails or finds nothing.
        /// </summary>
        private bool dbServersListed;

        public ConnectionEditorForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);

            foreach (ServerInfo s in AppOptions.servers)
            {
                int idx = serverList.Items.Add(copy(s));
                // Each matching name moves the selection, so if several entries share the
                // remembered name, the last of them ends up selected.
                if (s.name == AppOptions.lastSelectedServer)
                    serverList.SelectedIndex = idx;
            }
            if (serverList.SelectedIndex < 0 && serverList.Items.Count > 0)
                serverList.SelectedIndex = 0;
            // Needed for an empty list, where no selection event fires; the boxes then get the
            // defaults and are disabled.
            showFields();

            userNameEdit.Text = AppOptions.userName;
            passwordEdit.Text = AppOptions.userPassword;
            storePasswordCheck.Checked = AppOptions.storePassword;
            // When a user name is remembered, the caret starts in the password box.
            ActiveControl = userNameEdit.Text == "" ? userNameEdit : passwordEdit;
        }

        /// <summary>
        /// A field added to ServerInfo must also be copied here, or OK will write it back empty for
        /// every entry.
        /// </summary>
        private static ServerInfo copy(ServerInfo s)
        {
            return new ServerInfo
            {
                name = s.name,
                dbServerAddress = s.dbServerAddress,
                dbServerPort = s.dbServerPort,
                dbServerLogin = s.dbServerLogin,
                dbServerPassword = s.dbServerPassword,
                conductorServerAddress = s.conductorServerAddress,
                conductorServerPort = s.conductorServerPort,
                urlRewriteMode = s.urlRewriteMode
            };
        }

        /// <summary>
        /// Clamps a stored port into the editor's range, because NumericUpDown throws when Value is
        /// set outside Minimum..Maximum; for example, a stored 0 or -5 shows as 1.
        /// </summary>
        private static decimal port(NumericUpDown edit, short value)
        {
            return Math.Min(Math.Max(value, edit.Minimum), edit.Maximum);
        }

        /// <summary>
        /// Copies the edit boxes into the entry being edited.
        /// </summary>
        private void storeFields()
        {
            if (current == null)
                return;
            current.name = nameEdit.Text.Trim();
            current.dbServerAddress = dbAddressCombo.Text.Trim();
            // The editor's range of 1 to 32767 fits in a short, so this cast never truncates.
            current.dbServerPort = (short)dbPortEdit.Value;
            current.dbServerLogin = dbLoginEdit.Text.Trim();
            current.dbServerPassword = dbPasswordEdit.Text;
            current.conductorServerAddress = serverAddressEdit.Text.Trim();
            current.conductorServerPort = (short)serverPortEdit.Value;
            // The index is cast straight to the enum, so the combo's None, Partial, Full order
            // must match the enum's numeric values.
            current.urlRewriteMode = (ServerInfo.UrlRewriteMode)rewriteCombo.SelectedIndex;
        }

        /// <summary>
        /// Shows the selected entry in the edit boxes; with no entry the boxes are cleared and
        /// disabled.
        /// </summary>
        private void showFields()
        {
            current = serverList.SelectedItem as ServerInfo;
            ServerInfo s = current ?? new ServerInfo { dbServerPort = 5432, conductorServerPort = 80 };
            // Without this flag, setting nameEdit.Text would fire nameEdit_TextChanged and rename
            // the entry while it loads.
            loading = true;
            nameEdit.Text = s.name;
            dbAddressCombo.Text = s.dbServerAddress;
            dbPortEdit.Value = port(dbPortEdit, s.dbServerPort);
            dbLoginEdit.Text = s.dbServerLogin;
            dbPasswordEdit.Text = s.dbServerPassword;
            serverAddressEdit.Text = s.conductorServerAddress;
            serverPortEdit.Value = port(serverPortEdit, s.conductorServerPort);
            // An out-of-range stored mode shows as the nearest item instead of throwing: 5 becomes
            // 2 (Full) and -1 becomes 0 (None).
            rewriteCombo.SelectedIndex = Math.Min(Math.Max((int)s.urlRewriteMode, 0), 2);
            loading = false;
            serverGroup.Enabled = current != null;
            deleteServerBttn.Enabled = current != null;
        }

        private void serverList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            // Storing must come first, while current still refers to the entry being left; in the
            // other order, the old boxes would overwrite the new entry.
            storeFields();
            showFields();
        }

        /// <summary>
        /// Keeps the list text in step with the name being typed.
        /// </summary>
        private void nameEdit_TextChanged(object sender, EventArgs e)
        {
            if (loading || current == null)
                return;
            current.name = nameEdit.Text.Trim();
            loading = true;
            // Reassigning the same object makes the list redraw its text; the flag keeps any
            // selection event this raises from reloading the boxes mid-typing.
            serverList.Items[serverList.SelectedIndex] = current;
            loading = false;
        }

        private void addServerBttn_Click(object sender, EventArgs e)
        {
            ServerInfo s = new ServerInfo
            {
                name = "", dbServerAddress = "", dbServerPort = 5432, dbServerLogin = "",
                dbServerPassword = "", conductorServerAddress = "", conductorServerPort = 80
            };
            // Selecting the new entry fires the handler, which stores the previous entry and shows
            // the blank one; OK rejects it until it has a name.
            serverList.SelectedIndex = serverList.Items.Add(s);
            nameEdit.Focus();
        }

        private void deleteServerBttn_Click(object sender, EventArgs e)
        {
            int idx = serverList.SelectedIndex;
            if (idx < 0)
                return;
            // The removed entry must not be stored into or reloaded while the list shrinks.
            loading = true;
            serverList.Items.RemoveAt(idx);
            loading = false;
            // Picks the entry that moved into the removed slot, or the new last one; removing the
            // only entry gives Min(0, -1) = -1.
            serverList.SelectedIndex = Math.Min(idx, serverList.Items.Count - 1);
            // Called again because a selection of -1 may raise no event, and the disabled, cleared
            // boxes still have to be shown.
            showFields();
        }

        /// <summary>
        /// The database hosts found on the network are listed the first time the list opens.
        /// </summary>
        private void dbAddressCombo_DropDown(object sender, EventArgs e)
        {
            if (dbServersListed)
                return;
            dbServersListed = true;
            List<string> hosts = new List<string>();
            try
            {
                Cursor = Cursors.WaitCursor;
                DB.listPostgresServers(hosts);
            }
            catch (Exception ex)
            {
                Logger.logError("Cannot list database servers", ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Any hosts found before a failure are still offered.
            dbAddressCombo.Items.AddRange(hosts.ToArray());
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            // Stores the shown entry first, so its latest edits are the ones checked.
            storeFields();

            List<string> names = new List<string>();
            for (int i = 0; i < serverList.Items.Count; i++)
            {
                ServerInfo s = (ServerInfo)serverList.Items[i];
                string error = null;
                Control focus = nameEdit;
                // Names are compared exactly and case-sensitively; a duplicate is reported at its
                // second occurrence.
                if (s.name == "")
                    error = Resources.err_ServerNameRequired;
                else if (names.Contains(s.name))
                    error = Resources.err_ServerNameAlreadyExists;
                else if (s.dbServerAddress == "")
                {
                    error = Resources.err_ServerAddressRequired;
                    focus = dbAddressCombo;
                }
                if (error != null)
                {
                    // Selecting the failing entry loads it into the boxes before the error focuses
                    // the field.
                    serverList.SelectedIndex = i;
                    Dialogs.error(error, focus);
                    return;
                }
                names.Add(s.name);
            }

            // Runs after the loop, because an empty list passes the loop with current null.
            if (current == null)
            {
                Dialogs.error(Resources.err_ServerRequired, serverList);
                return;
            }

            if (userNameEdit.Text.Trim() == "")
            {
                Dialogs.error(Resources.err_UserNameRequired, userNameEdit);
                return;
            }

            // A password of only spaces is rejected, and the stored password is trimmed.
            if (passwordEdit.Text.Trim() == "")
            {
                Dialogs.error(Resources.err_PasswordRequired, passwordEdit);
                return;
            }

            // Replacing the whole list drops deleted entries and saves renamed ones under their
            // new names.
            AppOptions.servers.Clear();
            AppOptions.servers.AddRange(serverList.Items.Cast<ServerInfo>());
            AppOptions.lastSelectedServer = current.name;
            AppOptions.userName = userNameEdit.Text.Trim();
            AppOptions.userPassword = passwordEdit.Text.Trim();
            AppOptions.storePassword = storePasswordCheck.Checked;

            DialogResult = DialogResult.OK;
        }
    }
}
