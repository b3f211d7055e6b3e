/*
 * Collects a new password, entered twice, for a named user, after optionally checking the current
 * password, and exposes it through password once the dialog returns OK. Callers must use the
 * three-argument ShowDialog, because it stores the user and the check flag that okBttn_Click
 * reads, and it also closes up the layout when no current password is asked for. okBttn_Click sets
 * DialogResult only after every check passes, and FormClosing stops a required change from being
 * dismissed by the user.
 */
using System;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    public partial class EditPasswordForm : Form
    {
        /// <summary>
        /// Set by the three-argument ShowDialog and passed to the database check of the current
        /// password.
        /// </summary>
        private string userName;
        private bool checkCurrentPassword;

        public EditPasswordForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        /// <summary>
        /// When set, the dialog cannot be cancelled: the user must enter a new password.
        /// </summary>
        public bool changeRequired { get; set; }

        public string message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        public string password
        {
            // Trimmed, so a password made only of spaces reads as empty and okBttn_Click refuses
            // it.
            get { return passwordEdit.Text.Trim(); }
        }

        /// <summary>
        /// checkCurrentPassword is true when users change their own password (MainForm): the
        /// current password is then asked for and checked against the database. An
        /// administrator setting another user's password (EditUserGroupForm) passes false.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, string userName, bool checkCurrentPassword)
        {
            this.userName = userName;
            this.checkCurrentPassword = checkCurrentPassword;
            userLabel.Text = userName;
            if (!checkCurrentPassword)
            {
                currentPanel.Visible = false;
                // Moves the new-password panel up into the hidden panel's place, and the next line
                // shrinks the form by that panel's height so no gap is left.
                newPanel.Top = currentPanel.Top;
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - currentPanel.Height);
            }
            if (changeRequired)
            {
                cancelBttn.Enabled = false;
                ControlBox = false;
            }
            return ShowDialog(owner);
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            // The current password is checked first, so a wrong one is reported before the new
            // entries are looked at.
            if (checkCurrentPassword && !DB.isPasswordValid(userName, currentEdit.Text.Trim()))
            {
                Dialogs.error(Resources.err_CurrentPasswordIncorrect, currentEdit);
                return;
            }

            if (password == "")
            {
                Dialogs.error(Resources.err_PasswordRequired, passwordEdit);
                return;
            }

            // Both entries are trimmed before they are compared, so "abc " and "abc" match.
            if (password != password2Edit.Text.Trim())
            {
                Dialogs.error(Resources.err_PaswordMismatch, passwordEdit);
                return;
            }

            // Setting DialogResult closes the modal dialog; each early return above leaves it open
            // with the error shown.
            DialogResult = DialogResult.OK;
        }

        private void EditPasswordForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user are cancelled, and only until OK has succeeded;
            // closes for any other reason go through.
            if (changeRequired && DialogResult != DialogResult.OK && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }
    }
}
