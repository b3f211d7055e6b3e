/*
 * Shows a modal dialog for adding or editing a user account. The caller picks a mode by calling
 * add or edit; each presets the fields and then shows the form. The OK handler validates the input
 * and sets DialogResult to OK only when every check passes. The caller then reads the trimmed
 * values through the read-only properties. In edit mode, the password fields are hidden and the
 * form shrinks to fit.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

#endregion

namespace Conductor
{
    public partial class EditUserForm : Form
    {
        /// <summary>
        /// Set by add and edit; when true, the database lookup and the password checks are skipped.
        /// </summary>
        private bool editing;

        /// <summary>
        /// Optional; when set, it is checked in both modes, and when null that check is skipped.
        /// </summary>
        public List<string> existingUserNames;

        public EditUserForm()
        {
            InitializeComponent();
            Solmevo.Utility.AppTheme.SetThemeFont(this);
        }

        public string userName
        {
            get { return userNameEdit.Text.Trim(); }
        }

        public string userFullName
        {
            get { return fullNameEdit.Text.Trim(); }
        }

        public string description
        {
            get { return descEdit.Text.Trim(); }
        }

        /// <summary>
        /// Trimmed, so leading and trailing spaces never reach the caller; the retype box is
        /// trimmed the same way before comparing.
        /// </summary>
        public string password
        {
            get { return passwordEdit.Text.Trim(); }
        }

        public bool mustChangePassword
        {
            get { return mustChangeCheck.Checked; }
        }

        public bool userEnabled
        {
            get { return enabledCheck.Checked; }
        }

        /// <summary>
        /// Inverts the "never expires" box.
        /// </summary>
        public bool passwordExpires
        {
            get { return !neverExpiresCheck.Checked; }
        }

        public DialogResult add(IWin32Window parent)
        {
            editing = false;
            pictureBox.Image = Resources.add_user;
            Text = Resources.cap_AddUser;
            enabledCheck.Checked = true;
            neverExpiresCheck.Checked = true;
            return ShowDialog(parent);
        }

        public DialogResult edit(IWin32Window parent,
            string userName,
            string fullName,
            string description,
            bool enabled,
            bool neverExpires)
        {
            editing = true;
            userNameEdit.Enabled = false;
            Text = Resources.cap_EditUser;
            passwordPanel.Visible = false;
            // Moves the checkboxes up into the hidden panel's slot and shrinks the client height
            // by that panel's 105 pixels, for example from 369 to 264.
            checkboxesPanel.Top = passwordPanel.Top;
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - passwordPanel.Height);
            userNameEdit.Text = userName;
            fullNameEdit.Text = fullName;
            descEdit.Text = description;
            enabledCheck.Checked = enabled;
            neverExpiresCheck.Checked = neverExpires;
            // Locks the admin account's Enabled box checked, so this dialog cannot disable it.
            if (userName == "admin")
            {
                // don't disable admin account!
                enabledCheck.Enabled = false;
                enabledCheck.Checked = true;
            }

            return ShowDialog(parent);
        }

        /// <summary>
        /// The checks run in order, and the first failure shows an error and returns with the
        /// dialog still open.
        /// </summary>
        private void okBttn_Click(object sender, EventArgs e)
        {
            if (userName == "")
            {
                Dialogs.error(Resources.err_UserNameRequired, userNameEdit);
                return;
            }

            if (existingUserNames != null)
            {
                if (existingUserNames.Contains(userName))
                {
                    Dialogs.error(Resources.err_UserAlreadyExists);
                    return;
                }
            }

            if (!editing && DB.userExists(userName))
            {
                Dialogs.error(Resources.err_UserAlreadyExists);
                return;
            }

            if (!editing && password == "")
            {
                Dialogs.error(Resources.err_PasswordRequired, passwordEdit);
                return;
            }

            if (!editing && password != password2Edit.Text.Trim())
            {
                Dialogs.error(Resources.err_PaswordMismatch, passwordEdit);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
