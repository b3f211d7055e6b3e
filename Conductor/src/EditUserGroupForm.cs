/*
 * Holds a user group being added or edited until the caller saves it. add() ticks every permission
 * box. edit() reads the group from the database, sets each box from the record property named by
 * its Tag, and loads the group's users into userData, which the grid shows. The Add, Edit, Delete
 * and Change Password actions open child dialogs and change only userData, marking rows with
 * recordChanged. okBttn_Click checks the name, including a database uniqueness lookup, and then
 * closes with OK. updateControlStates runs after each selection or list change to keep the toolbar
 * buttons and the Administrators lock in step.
 */
namespace Conductor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Solmevo.Utility;

    /// <summary>
    /// Collects a group's name, description, permissions and users in memory. The caller reads them
    /// after OK and saves them.
    /// </summary>
    public class EditUserGroupForm : Form
    {
        #region Private data fields ---------------------------------------------------

        // Internal strings
        private const string colUserName = "col_UserName";
        /// <summary>
        /// These names must match the designer column Name, its DataPropertyName, and the UserData
        /// property it binds to. A mismatch leaves a column empty or without its width.
        /// </summary>
        private const string colFullName = "col_FullName";
        /// <summary>
        /// Only the column that uses this name is set to Fill mode in the designer, matching the
        /// single fill = true entry in the widths table below.
        /// </summary>
        private const string colUserDescription = "col_UserDescription";

        // Column widths, for columns that stretch
        private CDataGridView.DataGridColumnWidths userColumnWidths = new CDataGridView.DataGridColumnWidths
        {
            { colUserName,          new CDataGridView.DataGridColumnSizeInfo() { width = 100, fill = false, fillProportion = 100 } },
            { colFullName,          new CDataGridView.DataGridColumnSizeInfo() { width = 150, fill = false, fillProportion = 100 } },
            { colUserDescription,   new CDataGridView.DataGridColumnSizeInfo() { width = 150, fill = true,  fillProportion = 100 } }
        };

        /// <summary>
        /// add() and edit() set this before the dialog is shown. okBttn_Click reads it to decide
        /// whether the uniqueness check may skip the unchanged original name.
        /// </summary>
        private bool editing = false;
        /// <summary>
        /// The group name exactly as stored, set only by edit() when the group is found. It stays
        /// null after add() or after a failed lookup.
        /// </summary>
        private string originalName;
        /// <summary>
        /// Holds every pending user change until the caller saves the group. The grid binds to this
        /// list.
        /// </summary>
        SortableBindingList<UserData> userData = new SortableBindingList<UserData>();

        // Designer controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameEdit;
        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.Button cancelBttn;
        /// <summary>
        /// Each permission box sits in permissionsPanel with its permission number as a string Tag,
        /// from "0" to "17". The form reads the boxes by walking the panel, not through these
        /// fields.
        /// </summary>
        private System.Windows.Forms.CheckBox canStopActivityCheck;
        private System.Windows.Forms.CheckBox canPAAllZonesCheck;
        private System.Windows.Forms.CheckBox canDeleteDiagnosticsCheck;
        private System.Windows.Forms.CheckBox canAccessInfoViewCheck;
        private System.Windows.Forms.CheckBox canAccessMapsViewCheck;
        private System.Windows.Forms.CheckBox canUseControlsCheck;
        private System.Windows.Forms.CheckBox canAccessDiagnosticsCheck;
        private System.Windows.Forms.CheckBox canChangeSystemOptionsCheck;
        private System.Windows.Forms.CheckBox canManageScheduleCheck;
        private System.Windows.Forms.CheckBox canManageZonesCheck;
        private System.Windows.Forms.CheckBox canManageDevicesCheck;
        private System.Windows.Forms.CheckBox canManageAudioCheck;
        private System.Windows.Forms.CheckBox canManageUsersCheck;
        private System.Windows.Forms.CheckBox canUseIntercomCheck;
        private System.Windows.Forms.CheckBox canUsePACheck;
        private System.Windows.Forms.CheckBox canUseEmergencyAlertsCheck;
        private System.Windows.Forms.CheckBox canUseBellsCheck;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox descEdit;
        private System.Windows.Forms.Panel permissionsPanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel usersBodyPanel;
        private Solmevo.Utility.CDataGridView userGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_FullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_UserDescription;
        private CToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton userAddBttn;
        private System.Windows.Forms.ToolStripButton userEditBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton userDeleteBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton changeUserPasswordBttn;
        /// <summary>
        /// Declared after the others, but it is also in permissionsPanel with Tag "17", so it is
        /// read and set in the same way.
        /// </summary>
        private System.Windows.Forms.CheckBox exitApplicationCheck;

        #endregion // Private data fields

        #region Constructor - destructor ----------------------------------------------

        public EditUserGroupForm()
        {
            // Must run first, because the grid setup below uses userGrid and the columns that this
            // call creates.
            InitializeComponent();

            AppTheme.SetThemeFont(this);

            // Columns come only from the designer; otherwise every public UserData property would
            // get its own column.
            userGrid.AutoGenerateColumns = false;
            // Width entries are keyed by column Name; only the description column fills the spare
            // width.
            userGrid.setDefaultColumnWidths(userColumnWidths);
            // Bound last, after the column and width setup. From here on, grid row i shows
            // userData[i], and the row-index lookups further down depend on this.
            userGrid.DataSource = userData;
        }

        /// <summary>
        /// The container disposed here was handed to userGrid and toolStrip2 when they were built.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Constructor - destructor

        #region Public properties -----------------------------------------------------

        /// <summary>
        /// Read by okBttn_Click and updateControlStates as well as by the caller, so the checks and
        /// the saved name both use the trimmed text.
        /// </summary>
        public string userGroupName
        {
            get { return nameEdit.Text.Trim(); }
        }

        public string userGroupDescription
        {
            get { return descEdit.Text.Trim(); }
        }

        public bool nameEditable
        {
            // Write-only; it lets the caller lock the name, and it does not change the uniqueness
            // check in okBttn_Click.
            set { nameEdit.Enabled = value; }
        }

        /// <summary>
        /// Builds a new set on each read, so a set already returned does not change when boxes
        /// change later. Two boxes with the same Tag add only one entry.
        /// </summary>
        public HashSet<DB.UserGroupPermissions> permissions
        {
            get
            {
                var selected = new HashSet<DB.UserGroupPermissions>();

                // The panel is read even when it is disabled for Administrators, so the checked
                // states of its boxes are still reported.
                foreach (Control control in permissionsPanel.Controls)
                {
                    if (control is CheckBox && ((control as CheckBox).Checked))
                    {
                        var controlTag = (string)control.Tag;
                        // Each checked box adds the permission number from its Tag, so adding a
                        // permission means adding a box to permissionsPanel with a numeric Tag.
                        // Boxes outside the panel are never read.
                        selected.Add((DB.UserGroupPermissions)controlTag.ToIntDef(0));
                    }
                }

                return selected;
            }
        }

        /// <summary>
        /// Returns the live list, so the caller sees added, edited and removed users, each with its
        /// recordChanged flag.
        /// </summary>
        public SortableBindingList<UserData> users
        {
            get { return userData; }
        }

        #endregion // Public properties 

        #region Public methods --------------------------------------------------------

        public DialogResult add(IWin32Window parent)
        {
            // When not editing, every name is checked against the database, because there is no
            // original name to skip.
            editing = false;

            // Set window title
            Text = Properties.Resources.cap_EditUserGroup;
            
            // Set icon
            pictureBox.Image = Properties.Resources.add_user_group;

            // Activate all the permission check boxes
            foreach (Control control in permissionsPanel.Controls)
            {
                // A new group starts with every permission granted.
                if (control is CheckBox)
                {
                    (control as CheckBox).Checked = true;
                }
            }
            
            // Runs before ShowDialog with an empty list, so no row is selected and Edit, Delete
            // and Change Password start disabled. The empty name does not trigger the
            // Administrators lock.
            updateControlStates();
            // Modal. It returns once okBttn_Click sets OK or the Cancel button closes the form.
            return this.ShowDialog();
        }

        public DialogResult edit(IWin32Window parent, long groupId)
        {
            // Set even if the lookup below fails, so okBttn_Click compares the name with
            // originalName, which is then null.
            editing = true;

            // Load user-group from database
            var group = DB.getUserGroup(groupId);
            // If the group is not found, the dialog still opens, with empty fields and no users.
            // originalName stays null, so OK always runs the uniqueness check.
            if (group != null)
            {
                // Kept as stored, not trimmed. If the stored name has outer spaces, it never
                // equals the trimmed userGroupName, so OK would look it up again.
                originalName = group.name;
                nameEdit.Text = group.name;
                descEdit.Text = group.description;

                // Set permission check boxes, using Reflection and the checkbox tags
                foreach (Control control in permissionsPanel.Controls)
                {
                    if (control is CheckBox)
                    {
                        // The Tag string is the permission's number, and the enum name it maps to
                        // must equal a bool property on the group record. A Tag that does not
                        // parse as a number becomes permission 0.
                        var permissionId = (DB.UserGroupPermissions)((string)control.Tag).ToIntDef(0);
                        // Gives the enum member's name for a defined value. A value with no member
                        // gives its digits, which match no property, so the box stays unchecked.
                        var permissionName = permissionId.ToString();

                        // When the record has no property of that name, the box keeps the
                        // unchecked state set in InitializeComponent.
                        var propertyInfo = group.GetType().GetProperty(permissionName);
                        // The cast throws if a property of the matching name is not a bool.
                        if (propertyInfo != null)
                        {
                            (control as CheckBox).Checked = (bool)propertyInfo.GetValue(group, null);
                        }
                    }
                }

                // Runs only when the group exists. Its users replace the grid contents, and the
                // first row ends up selected because nothing was selected before.
                loadUsersForGroup(groupId);
            }

            // Runs after the load, so the buttons follow the selected row and the Administrators
            // check sees the loaded name.
            updateControlStates();
            return this.ShowDialog();
        }

        #endregion // Public methods

        #region Control events --------------------------------------------------------

        private void okBttn_Click(object sender, EventArgs e)
        {
            // userGroupName is already trimmed, so a name of only spaces is rejected as empty.
            if (userGroupName == "")
            {
                Dialogs.error(Properties.Resources.err_UserGroupNameRequired, nameEdit);
                return;
            }

            // Check for unique user-group name
            if (!editing || (editing && userGroupName != originalName))  // No need to check for uniqueness when it hasn't changed
            {
                // Only the database is checked here. Names typed in this dialog are compared with
                // originalName exactly, so a change in letter case alone still triggers the
                // lookup.
                if (DB.userGroupExists(userGroupName))
                {
                    // The dialog stays open after a clash so that the name can be changed.
                    Dialogs.error(Properties.Resources.err_UserGroupAlreadyExists, nameEdit);
                    return;
                }
            }

            // Setting DialogResult closes the modal dialog. The caller reads the properties and
            // users afterwards, and nothing is written here.
            DialogResult = DialogResult.OK;
        }

        private void userAddBttn_Click(object sender, EventArgs e)
        {
            addUser();
        }

        private void userEditBttn_Click(object sender, EventArgs e)
        {
            editSelectedUser();
        }

        private void userDeleteBttn_Click(object sender, EventArgs e)
        {
            deleteSelectedUser();
        }

        private void changeUserPasswordBttn_Click(object sender, EventArgs e)
        {
            changeSelectedUserPassword();
        }

        private void userGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on any cell goes through the same single-selection check as the Edit
            // button.
            editSelectedUser();
        }

        private void userGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps Edit, Delete and Change Password in step with the row now selected.
            updateControlStates();
        }

        #endregion // Control events

        #region User grid processing --------------------------------------------------

        /// <summary>
        /// A row object for userGrid. The col_ properties feed the bound columns, and the plain
        /// fields carry the rest of the user record for the caller's save.
        /// </summary>
        public class UserData
        {
            public string col_UserName { get; set; }
            public string col_FullName { get; set; }
            public string col_UserDescription { get; set; }

            /// <summary>
            /// These aliases read and write the same storage as the bound col_ properties, so
            /// changes through them show in the grid after Refresh.
            /// </summary>
            public string name { get { return col_UserName; } set { col_UserName = value; } }
            public string fullName { get { return col_FullName; } set { col_FullName = value; } }
            public string description { get { return col_UserDescription; } set { col_UserDescription = value; } }
            
            /// <summary>
            /// -1 marks a user that is not yet in the database.
            /// </summary>
            public long id = -1;

            /// <summary>
            /// Plain text: decrypted from the database by makeUserGridDataItem, or as typed in a
            /// child dialog. It stays null only if nothing ever sets it.
            /// </summary>
            public string password = null;
            public bool enabled = false;
            public bool mustChangePassword = false;
            /// <summary>
            /// DateTime.MinValue means the password never expires. addUser and editSelectedUser set
            /// it when the expiry option is chosen.
            /// </summary>
            public DateTime passwordExpiryDate;

            /// <summary>
            /// Set whenever this dialog adds or changes the user, so the caller knows which rows to
            /// write. Rows loaded from the database start false.
            /// </summary>
            public bool recordChanged = false;
        }

        /// <summary>
        /// Converts a database user into a grid row. The stored password is decrypted so the caller
        /// can write the record back, and recordChanged false marks the row as unchanged.
        /// </summary>
        private UserData makeUserGridDataItem(user user)
        {
            return new UserData
            {
                col_UserName            = user.name,
                col_FullName            = user.fullname,
                col_UserDescription     = user.description,
                id                      = user.id,
                password                = Crypto.decrypt(user.password),
                enabled                 = user.enabled,
                mustChangePassword      = user.mustchangepswd,
                passwordExpiryDate      = user.passwordexpirydate,
                recordChanged           = false
            };
        }

        private void selectUserGridItem(long id)
        {
            // Cleared first, so if no row has the id, nothing stays selected.
            userGrid.ClearSelection();

            // An id below zero means there was no earlier selection. Users added here and not yet
            // saved also have id -1.
            if (id < 0)
            {
                // No earlier selection: use the first row
                if (userData.Count > 0)
                {
                    id = userData[0].id;  // First row of grid
                }
                else
                {
                    return;
                }
            }

            // A linear search. When several unsaved rows all have id -1, the first of them is the
            // one selected.
            for (int i = 0; i < userData.Count; i++)
            {
                if (userData[i].id == id)
                {
                    // Found the item: select first cell on this row
                    userGrid.Rows[i].Selected = true;
                    // Assumes grid row i shows userData[i], so the grid must stay bound to
                    // userData.
                    userGrid.Rows[i].Cells[0].Selected = true;
                    return;
                }
            }
        }

        private void setUserGridData(IEnumerable<UserData> q)
        {
            // Save user grid current sort state
            SortOrder currentSortOrder = userGrid.SortOrder;
            // Any order other than Descending, including None, becomes Ascending.
            ListSortDirection currentSortDirection = currentSortOrder == SortOrder.Descending ?
                                                        ListSortDirection.Descending :
                                                        ListSortDirection.Ascending;

            // An unsorted grid falls back to the first column, ascending, so a fresh load ends up
            // sorted by user name.
            DataGridViewColumn currentSortColumn = (userGrid.SortedColumn != null) ?
                                                        userGrid.SortedColumn : userGrid.Columns[0];

            long currentItemId = -1;
            // The sort and selection are read before Clear, because clearing the list drops the
            // grid's selection.
            if (userGrid.SelectedRows.Count > 0)
            {
                // Save currently selected user ID
                currentItemId = userData[userGrid.SelectedRows[0].Index].id;
            }

            // Clear the existing query data
            userData.Clear();

            foreach (var item in q)
            {
                // Each Add goes into the bound list, so the grid picks up the new row.
                userData.Add(item);
            }

            // Reapply current sort state
            userGrid.Sort(currentSortColumn, currentSortDirection);

            // Restore user grid selection
            selectUserGridItem(currentItemId);
        }

        private void loadUsersForGroup(long groupId)
        {
            using (var db = new conductorDataContext(DB.connectionString))
            {
                // The context is disposed only after setUserGridData. By then each user has been
                // copied into a UserData, so no database object stays in the grid.
                List<UserData> users = new List<UserData>();

                // Ordered by name here, but setUserGridData then reapplies the grid's own sort.
                foreach (var user in (db.users.Where(u => u.groupid == groupId).OrderBy(n => n.name)))
                {
                    // This local hides the userData field. The field is filled only through
                    // setUserGridData.
                    var userData = makeUserGridDataItem(user);
                    users.Add(userData);
                }

                setUserGridData(users);
            }
        }

        #endregion // User grid processing

        #region Add/edit user methods -------------------------------------------------

        private void addUser()
        {
            using (var dialog = new EditUserForm())
            {
                // With null, nothing is excluded, so the new name must differ from every row in
                // the list, whether saved or not.
                dialog.existingUserNames = getCurrentUserNames(null);

                if (dialog.add(this) == DialogResult.OK)
                {
                    // Don't add users directly to the database, because we don't know the group ID yet (if it's a new group)
                    // so just add to the user grid, and save them when we save the group details
                    var userData = new UserData();
                    // Written through the alias, which stores the value in col_UserName so the
                    // grid column shows it.
                    userData.name                   = dialog.userName;
                    userData.fullName               = dialog.userFullName;
                    userData.description            = dialog.description;
                    userData.enabled                = dialog.userEnabled;
                    userData.mustChangePassword     = dialog.mustChangePassword;
                    userData.password               = dialog.password;

                    // Set password expiry date, for saving later to the DB
                    if (dialog.passwordExpires)
                    {
                        // Every OK with expiry on restarts the period from today. For example,
                        // with PasswordExpiryDays = 90 the date becomes today + 90; if the option
                        // is unset the default of 0 makes it today.
                        userData.passwordExpiryDate = DateTime.Today.AddDays(SystemOptions.value(SysOptKeys.PasswordExpiryDays, 0));
                    }
                    else
                    {
                        // DateTime.MinValue marks a password that never expires. editSelectedUser
                        // reads it back the same way.
                        userData.passwordExpiryDate = DateTime.MinValue;  // Special value for user setting that passwords don't expire
                    }
                    // Marks the row so that the caller writes this new user when it saves the
                    // group.
                    userData.recordChanged = true;

                    // Adding to the bound list shows the new row. It is saved only when the caller
                    // saves the group.
                    this.userData.Add(userData);

                    userGrid.Refresh();
                    // Re-evaluates the buttons for whatever row the grid now has selected,
                    // including the rule that blocks deleting admin.
                    updateControlStates();
                }
            }
        }

        private void editSelectedUser()
        {
            // The grid allows only one selected row, so any other count means nothing is selected.
            if (userGrid.SelectedRows.Count != 1) return;

            // The row index also serves as the list index, because the grid is bound to userData.
            var rowIndex = userGrid.SelectedRows[0].Index;
            // This is a reference to the list item, so the assignments below change the row in
            // place.
            var userData = this.userData[rowIndex];

            using (var dialog = new EditUserForm())
            {
                // The edited user's own name is excluded so that keeping it does not count as a
                // duplicate.
                dialog.existingUserNames = getCurrentUserNames(userData.col_UserName);

                // The last argument is true when the row holds DateTime.MinValue, the marker for
                // no expiry.
                if (dialog.edit(
                        this,
                        userData.name,
                        userData.fullName,
                        userData.description,
                        userData.enabled,
                        userData.passwordExpiryDate == DateTime.MinValue) == DialogResult.OK)
                {
                    // Don't update users in the database, because we don't know the group ID yet (if it's a new group)
                    // so just update the user grid, and save them when we save the group details
                    userData.name                   = dialog.userName;
                    userData.fullName               = dialog.userFullName;
                    userData.description            = dialog.description;
                    // Password and mustChangePassword are left as they were. The password changes
                    // only through changeSelectedUserPassword.
                    userData.enabled                = dialog.userEnabled;

                    // Set password expiry date, for saving later to the DB
                    if (dialog.passwordExpires)
                    {
                        // Same rule as in addUser: accepting with expiry on restarts the period
                        // from today, even if the user already had a date.
                        userData.passwordExpiryDate = DateTime.Today.AddDays(SystemOptions.value(SysOptKeys.PasswordExpiryDays, 0));
                    }
                    else
                    {
                        userData.passwordExpiryDate = DateTime.MinValue;  // Special value for user setting that passwords don't expire
                    }
                    // Set on any OK, even when nothing was changed in the child dialog.
                    userData.recordChanged = true;

                    userGrid.Refresh();
                    updateControlStates();
                }
            }
        }

        private void deleteSelectedUser()
        {
            if (userGrid.SelectedRows.Count != 1) return;

            var rowIndex = userGrid.SelectedRows[0].Index;
            // Read before the confirmation, so the message names the user that will be removed.
            var userName = userData[rowIndex].col_UserName;

            if (Dialogs.confirm(Properties.Resources.dlg_ConfirmDeleteUser, userName))
            {
                // The row is removed only from the in-memory list. The caller has to work out
                // deleted users from what remains in users.
                userData.RemoveAt(rowIndex);
                // Removing the item from the bound list also removes the grid row. The selection
                // then moves, and SelectionChanged reruns updateControlStates as well as the call
                // below.
                userGrid.Refresh();
                updateControlStates();
            }
        }

        private void changeSelectedUserPassword()
        {
            if (userGrid.SelectedRows.Count != 1) return;

            var rowIndex = userGrid.SelectedRows[0].Index;
            var userName = userData[rowIndex].col_UserName;

            using (var dialog = new EditPasswordForm())
            {
                // The new password only replaces the in-memory value. Name, expiry and the other
                // fields stay as they were.
                if (dialog.ShowDialog(this, userName, false) == DialogResult.OK)
                {
                    // Don't update users in the database, because we don't know the group ID yet (if it's a new group)
                    // so just update the user grid, and save them when we save the group details
                    userData[rowIndex].password = dialog.password;
                    // The grid does not show passwords, so no refresh is needed; the flag makes
                    // the caller save this row.
                    userData[rowIndex].recordChanged = true;
                }
            }
        }

        /// <summary>
        /// Called after every selection change and every list change, so the buttons match the
        /// current row.
        /// </summary>
        private void updateControlStates()
        {
            // Edit and Change Password need exactly one selected row, and MultiSelect is off, so
            // this means any row.
            userEditBttn.Enabled = (userGrid.SelectedRows.Count == 1);
            // The user named "admin" can be edited, but never deleted from this dialog.
            userDeleteBttn.Enabled = ((userGrid.SelectedRows.Count == 1) && (!adminUserIsSelected()));
            changeUserPasswordBttn.Enabled = (userGrid.SelectedRows.Count == 1);

			// Administrators keeps its permissions fixed. Once the panel is disabled, nothing in
			// this form enables it again.
			if (userGroupName == "Administrators")
			{
				// The name is trimmed, and it is compared exactly, so only that spelling and
				// letter case lock the panel.
				permissionsPanel.Enabled = false;
			}
		}

        /// <summary>
        /// Reads only the first selected row; with MultiSelect off, that is the only one.
        /// </summary>
        private bool adminUserIsSelected()
        {
            if (userGrid.SelectedRows.Count > 0)
            {
                // The first selected row is the only one, because the grid has MultiSelect off.
                var rowIndex = userGrid.SelectedRows[0].Index;
                // Mono raises SelectionChanged while a deleted row is removed, before the rows are
                // renumbered, so the index can be one past the end of userData.
                return (rowIndex < userData.Count && userData[rowIndex].name == "admin");
            }

            // With nothing selected, the row-count check above keeps Delete disabled anyway.
            return false;
        }

        private List<string> getCurrentUserNames(string exclude)
        {
            // Provides a list of the current user names, for uniqueness checking (excluding one name, e.g. the one being edited)
            List<string> existingNames = new List<string>();
            // Reads only the in-memory list of this group, so users of other groups are not
            // included.
            foreach (var user in userData)
            {
                // The comparison is exact and case-sensitive. A null exclude leaves every name in
                // the list.
                if (user.col_UserName != exclude)
                {
                    existingNames.Add(user.col_UserName);
                }
            }

            // A new list on every call, so the child dialog receives its own copy of the names.
            return existingNames;
        }

        #endregion // Add/edit user methods

        #region Windows Form Designer generated code

        /// <summary>
        /// The permission boxes' Tag strings and their place in permissionsPanel are what the
        /// permissions property and edit() rely on. The user columns take their Name and
        /// DataPropertyName from the constants at the top of the class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nameEdit = new System.Windows.Forms.TextBox();
            this.okBttn = new System.Windows.Forms.Button();
            this.cancelBttn = new System.Windows.Forms.Button();
            this.canStopActivityCheck = new System.Windows.Forms.CheckBox();
            this.canPAAllZonesCheck = new System.Windows.Forms.CheckBox();
            this.canDeleteDiagnosticsCheck = new System.Windows.Forms.CheckBox();
            this.canAccessInfoViewCheck = new System.Windows.Forms.CheckBox();
            this.canAccessMapsViewCheck = new System.Windows.Forms.CheckBox();
            this.canUseControlsCheck = new System.Windows.Forms.CheckBox();
            this.canAccessDiagnosticsCheck = new System.Windows.Forms.CheckBox();
            this.canChangeSystemOptionsCheck = new System.Windows.Forms.CheckBox();
            this.canManageScheduleCheck = new System.Windows.Forms.CheckBox();
            this.canManageZonesCheck = new System.Windows.Forms.CheckBox();
            this.canManageDevicesCheck = new System.Windows.Forms.CheckBox();
            this.canManageAudioCheck = new System.Windows.Forms.CheckBox();
            this.canManageUsersCheck = new System.Windows.Forms.CheckBox();
            this.canUseIntercomCheck = new System.Windows.Forms.CheckBox();
            this.canUsePACheck = new System.Windows.Forms.CheckBox();
            this.canUseEmergencyAlertsCheck = new System.Windows.Forms.CheckBox();
            this.canUseBellsCheck = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.descEdit = new System.Windows.Forms.TextBox();
            this.permissionsPanel = new System.Windows.Forms.Panel();
            this.exitApplicationCheck = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.usersBodyPanel = new System.Windows.Forms.Panel();
            this.userGrid = new Solmevo.Utility.CDataGridView(this.components);
            this.col_UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_FullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_UserDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip2 = new CToolStrip(this.components);
            this.userAddBttn = new System.Windows.Forms.ToolStripButton();
            this.userEditBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.userDeleteBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.changeUserPasswordBttn = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.permissionsPanel.SuspendLayout();
            this.usersBodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userGrid)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Image = Properties.Resources.edit_user_group;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 12;
            this.pictureBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Name";
            // 
            // nameEdit
            // 
            this.nameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameEdit.Location = new System.Drawing.Point(69, 28);
            this.nameEdit.MaxLength = 255;
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new System.Drawing.Size(302, 20);
            this.nameEdit.TabIndex = 0;
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.Location = new System.Drawing.Point(296, 488);
            this.okBttn.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 3;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            // 
            // cancelBttn
            // 
            this.cancelBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBttn.Location = new System.Drawing.Point(377, 488);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 4;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            // 
            // canStopActivityCheck
            // 
            this.canStopActivityCheck.AutoSize = true;
            this.canStopActivityCheck.Location = new System.Drawing.Point(3, 322);
            this.canStopActivityCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canStopActivityCheck.Name = "canStopActivityCheck";
            this.canStopActivityCheck.Size = new System.Drawing.Size(128, 17);
            this.canStopActivityCheck.TabIndex = 47;
            this.canStopActivityCheck.Tag = "16";
            this.canStopActivityCheck.Text = "Stop bells, tones, etc.";
            this.canStopActivityCheck.UseVisualStyleBackColor = true;
            // 
            // canPAAllZonesCheck
            // 
            this.canPAAllZonesCheck.AutoSize = true;
            this.canPAAllZonesCheck.Location = new System.Drawing.Point(3, 302);
            this.canPAAllZonesCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canPAAllZonesCheck.Name = "canPAAllZonesCheck";
            this.canPAAllZonesCheck.Size = new System.Drawing.Size(105, 17);
            this.canPAAllZonesCheck.TabIndex = 46;
            this.canPAAllZonesCheck.Tag = "15";
            this.canPAAllZonesCheck.Text = "P.A. to All Zones";
            this.canPAAllZonesCheck.UseVisualStyleBackColor = true;
            // 
            // canDeleteDiagnosticsCheck
            // 
            this.canDeleteDiagnosticsCheck.AutoSize = true;
            this.canDeleteDiagnosticsCheck.Location = new System.Drawing.Point(3, 282);
            this.canDeleteDiagnosticsCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canDeleteDiagnosticsCheck.Name = "canDeleteDiagnosticsCheck";
            this.canDeleteDiagnosticsCheck.Size = new System.Drawing.Size(158, 17);
            this.canDeleteDiagnosticsCheck.TabIndex = 45;
            this.canDeleteDiagnosticsCheck.Tag = "14";
            this.canDeleteDiagnosticsCheck.Text = "Delete diagnostic messages";
            this.canDeleteDiagnosticsCheck.UseVisualStyleBackColor = true;
            // 
            // canAccessInfoViewCheck
            // 
            this.canAccessInfoViewCheck.AutoSize = true;
            this.canAccessInfoViewCheck.Location = new System.Drawing.Point(3, 262);
            this.canAccessInfoViewCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canAccessInfoViewCheck.Name = "canAccessInfoViewCheck";
            this.canAccessInfoViewCheck.Size = new System.Drawing.Size(140, 17);
            this.canAccessInfoViewCheck.TabIndex = 44;
            this.canAccessInfoViewCheck.Tag = "13";
            this.canAccessInfoViewCheck.Text = "Access information view";
            this.canAccessInfoViewCheck.UseVisualStyleBackColor = true;
            // 
            // canAccessMapsViewCheck
            // 
            this.canAccessMapsViewCheck.AutoSize = true;
            this.canAccessMapsViewCheck.Location = new System.Drawing.Point(3, 242);
            this.canAccessMapsViewCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canAccessMapsViewCheck.Name = "canAccessMapsViewCheck";
            this.canAccessMapsViewCheck.Size = new System.Drawing.Size(109, 17);
            this.canAccessMapsViewCheck.TabIndex = 43;
            this.canAccessMapsViewCheck.Tag = "12";
            this.canAccessMapsViewCheck.Text = "Access map view";
            this.canAccessMapsViewCheck.UseVisualStyleBackColor = true;
            // 
            // canUseControlsCheck
            // 
            this.canUseControlsCheck.AutoSize = true;
            this.canUseControlsCheck.Location = new System.Drawing.Point(3, 222);
            this.canUseControlsCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canUseControlsCheck.Name = "canUseControlsCheck";
            this.canUseControlsCheck.Size = new System.Drawing.Size(85, 17);
            this.canUseControlsCheck.TabIndex = 42;
            this.canUseControlsCheck.Tag = "11";
            this.canUseControlsCheck.Text = "Use controls";
            this.canUseControlsCheck.UseVisualStyleBackColor = true;
            // 
            // canAccessDiagnosticsCheck
            // 
            this.canAccessDiagnosticsCheck.AutoSize = true;
            this.canAccessDiagnosticsCheck.Location = new System.Drawing.Point(3, 202);
            this.canAccessDiagnosticsCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canAccessDiagnosticsCheck.Name = "canAccessDiagnosticsCheck";
            this.canAccessDiagnosticsCheck.Size = new System.Drawing.Size(117, 17);
            this.canAccessDiagnosticsCheck.TabIndex = 41;
            this.canAccessDiagnosticsCheck.Tag = "10";
            this.canAccessDiagnosticsCheck.Text = "Access diagnostics";
            this.canAccessDiagnosticsCheck.UseVisualStyleBackColor = true;
            // 
            // canChangeSystemOptionsCheck
            // 
            this.canChangeSystemOptionsCheck.AutoSize = true;
            this.canChangeSystemOptionsCheck.Location = new System.Drawing.Point(3, 182);
            this.canChangeSystemOptionsCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canChangeSystemOptionsCheck.Name = "canChangeSystemOptionsCheck";
            this.canChangeSystemOptionsCheck.Size = new System.Drawing.Size(100, 17);
            this.canChangeSystemOptionsCheck.TabIndex = 40;
            this.canChangeSystemOptionsCheck.Tag = "9";
            this.canChangeSystemOptionsCheck.Text = "Change options";
            this.canChangeSystemOptionsCheck.UseVisualStyleBackColor = true;
            // 
            // canManageScheduleCheck
            // 
            this.canManageScheduleCheck.AutoSize = true;
            this.canManageScheduleCheck.Location = new System.Drawing.Point(3, 162);
            this.canManageScheduleCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canManageScheduleCheck.Name = "canManageScheduleCheck";
            this.canManageScheduleCheck.Size = new System.Drawing.Size(111, 17);
            this.canManageScheduleCheck.TabIndex = 39;
            this.canManageScheduleCheck.Tag = "8";
            this.canManageScheduleCheck.Text = "Manage schedule";
            this.canManageScheduleCheck.UseVisualStyleBackColor = true;
            // 
            // canManageZonesCheck
            // 
            this.canManageZonesCheck.AutoSize = true;
            this.canManageZonesCheck.Location = new System.Drawing.Point(3, 142);
            this.canManageZonesCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canManageZonesCheck.Name = "canManageZonesCheck";
            this.canManageZonesCheck.Size = new System.Drawing.Size(96, 17);
            this.canManageZonesCheck.TabIndex = 38;
            this.canManageZonesCheck.Tag = "7";
            this.canManageZonesCheck.Text = "Manage zones";
            this.canManageZonesCheck.UseVisualStyleBackColor = true;
            // 
            // canManageDevicesCheck
            // 
            this.canManageDevicesCheck.AutoSize = true;
            this.canManageDevicesCheck.Location = new System.Drawing.Point(3, 122);
            this.canManageDevicesCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canManageDevicesCheck.Name = "canManageDevicesCheck";
            this.canManageDevicesCheck.Size = new System.Drawing.Size(105, 17);
            this.canManageDevicesCheck.TabIndex = 37;
            this.canManageDevicesCheck.Tag = "6";
            this.canManageDevicesCheck.Text = "Manage devices";
            this.canManageDevicesCheck.UseVisualStyleBackColor = true;
            // 
            // canManageAudioCheck
            // 
            this.canManageAudioCheck.AutoSize = true;
            this.canManageAudioCheck.Location = new System.Drawing.Point(3, 102);
            this.canManageAudioCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canManageAudioCheck.Name = "canManageAudioCheck";
            this.canManageAudioCheck.Size = new System.Drawing.Size(149, 17);
            this.canManageAudioCheck.TabIndex = 36;
            this.canManageAudioCheck.Tag = "5";
            this.canManageAudioCheck.Text = "Manage audio sequences";
            this.canManageAudioCheck.UseVisualStyleBackColor = true;
            // 
            // canManageUsersCheck
            // 
            this.canManageUsersCheck.AutoSize = true;
            this.canManageUsersCheck.Location = new System.Drawing.Point(3, 82);
            this.canManageUsersCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canManageUsersCheck.Name = "canManageUsersCheck";
            this.canManageUsersCheck.Size = new System.Drawing.Size(160, 17);
            this.canManageUsersCheck.TabIndex = 35;
            this.canManageUsersCheck.Tag = "4";
            this.canManageUsersCheck.Text = "Manage users && user groups";
            this.canManageUsersCheck.UseVisualStyleBackColor = true;
            // 
            // canUseIntercomCheck
            // 
            this.canUseIntercomCheck.AutoSize = true;
            this.canUseIntercomCheck.Location = new System.Drawing.Point(3, 62);
            this.canUseIntercomCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canUseIntercomCheck.Name = "canUseIntercomCheck";
            this.canUseIntercomCheck.Size = new System.Drawing.Size(106, 17);
            this.canUseIntercomCheck.TabIndex = 34;
            this.canUseIntercomCheck.Tag = "3";
            this.canUseIntercomCheck.Text = "Use the intercom";
            this.canUseIntercomCheck.UseVisualStyleBackColor = true;
            // 
            // canUsePACheck
            // 
            this.canUsePACheck.AutoSize = true;
            this.canUsePACheck.Location = new System.Drawing.Point(3, 42);
            this.canUsePACheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canUsePACheck.Name = "canUsePACheck";
            this.canUsePACheck.Size = new System.Drawing.Size(86, 17);
            this.canUsePACheck.TabIndex = 33;
            this.canUsePACheck.Tag = "2";
            this.canUsePACheck.Text = "Use the P.A.";
            this.canUsePACheck.UseVisualStyleBackColor = true;
            // 
            // canUseEmergencyAlertsCheck
            // 
            this.canUseEmergencyAlertsCheck.AutoSize = true;
            this.canUseEmergencyAlertsCheck.Location = new System.Drawing.Point(3, 22);
            this.canUseEmergencyAlertsCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.canUseEmergencyAlertsCheck.Name = "canUseEmergencyAlertsCheck";
            this.canUseEmergencyAlertsCheck.Size = new System.Drawing.Size(128, 17);
            this.canUseEmergencyAlertsCheck.TabIndex = 32;
            this.canUseEmergencyAlertsCheck.Tag = "1";
            this.canUseEmergencyAlertsCheck.Text = "Use emergency alerts";
            this.canUseEmergencyAlertsCheck.UseVisualStyleBackColor = true;
            // 
            // canUseBellsCheck
            // 
            this.canUseBellsCheck.AutoSize = true;
            this.canUseBellsCheck.Location = new System.Drawing.Point(3, 2);
            this.canUseBellsCheck.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.canUseBellsCheck.Name = "canUseBellsCheck";
            this.canUseBellsCheck.Size = new System.Drawing.Size(107, 17);
            this.canUseBellsCheck.TabIndex = 31;
            this.canUseBellsCheck.Tag = "0";
            this.canUseBellsCheck.Text = "Use bells && tones";
            this.canUseBellsCheck.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 289);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Group Permissions";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "Description";
            // 
            // descEdit
            // 
            this.descEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descEdit.Location = new System.Drawing.Point(69, 67);
            this.descEdit.MaxLength = 1024;
            this.descEdit.Name = "descEdit";
            this.descEdit.Size = new System.Drawing.Size(383, 20);
            this.descEdit.TabIndex = 1;
            // 
            // permissionsPanel
            // 
            this.permissionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.permissionsPanel.AutoScroll = true;
            this.permissionsPanel.BackColor = System.Drawing.SystemColors.Window;
            this.permissionsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.permissionsPanel.Controls.Add(this.exitApplicationCheck);
            this.permissionsPanel.Controls.Add(this.canUseBellsCheck);
            this.permissionsPanel.Controls.Add(this.canUseEmergencyAlertsCheck);
            this.permissionsPanel.Controls.Add(this.canUsePACheck);
            this.permissionsPanel.Controls.Add(this.canStopActivityCheck);
            this.permissionsPanel.Controls.Add(this.canUseIntercomCheck);
            this.permissionsPanel.Controls.Add(this.canPAAllZonesCheck);
            this.permissionsPanel.Controls.Add(this.canManageUsersCheck);
            this.permissionsPanel.Controls.Add(this.canDeleteDiagnosticsCheck);
            this.permissionsPanel.Controls.Add(this.canManageAudioCheck);
            this.permissionsPanel.Controls.Add(this.canAccessInfoViewCheck);
            this.permissionsPanel.Controls.Add(this.canManageDevicesCheck);
            this.permissionsPanel.Controls.Add(this.canAccessMapsViewCheck);
            this.permissionsPanel.Controls.Add(this.canManageZonesCheck);
            this.permissionsPanel.Controls.Add(this.canUseControlsCheck);
            this.permissionsPanel.Controls.Add(this.canManageScheduleCheck);
            this.permissionsPanel.Controls.Add(this.canAccessDiagnosticsCheck);
            this.permissionsPanel.Controls.Add(this.canChangeSystemOptionsCheck);
            this.permissionsPanel.Location = new System.Drawing.Point(69, 305);
            this.permissionsPanel.Name = "permissionsPanel";
            this.permissionsPanel.Size = new System.Drawing.Size(380, 170);
            this.permissionsPanel.TabIndex = 2;
            // 
            // exitApplicationCheck
            // 
            this.exitApplicationCheck.AutoSize = true;
            this.exitApplicationCheck.Location = new System.Drawing.Point(3, 342);
            this.exitApplicationCheck.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.exitApplicationCheck.Name = "exitApplicationCheck";
            this.exitApplicationCheck.Size = new System.Drawing.Size(118, 17);
            this.exitApplicationCheck.TabIndex = 48;
            this.exitApplicationCheck.Tag = "17";
            this.exitApplicationCheck.Text = "Exit the application.";
            this.exitApplicationCheck.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(66, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 51;
            this.label4.Text = "Users";
            // 
            // usersBodyPanel
            // 
            this.usersBodyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usersBodyPanel.Controls.Add(this.userGrid);
            this.usersBodyPanel.Controls.Add(this.toolStrip2);
            this.usersBodyPanel.Location = new System.Drawing.Point(69, 106);
            this.usersBodyPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.usersBodyPanel.Name = "usersBodyPanel";
            this.usersBodyPanel.Size = new System.Drawing.Size(380, 177);
            this.usersBodyPanel.TabIndex = 52;
            // 
            // userGrid
            // 
            this.userGrid.AllowUserToAddRows = false;
            this.userGrid.AllowUserToDeleteRows = false;
            this.userGrid.AllowUserToResizeRows = false;
            this.userGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.userGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.userGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.userGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_UserName,
            this.col_FullName,
            this.col_UserDescription});
            this.userGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.userGrid.Location = new System.Drawing.Point(0, 0);
            this.userGrid.MultiSelect = false;
            this.userGrid.Name = "userGrid";
            this.userGrid.ReadOnly = true;
            this.userGrid.RowHeadersVisible = false;
            this.userGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.userGrid.Size = new System.Drawing.Size(378, 150);
            this.userGrid.StoresColumnWidths = true;
            this.userGrid.TabIndex = 0;
            this.userGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.userGrid_CellDoubleClick);
            this.userGrid.SelectionChanged += new System.EventHandler(this.userGrid_SelectionChanged);
            // 
            // col_UserName
            // 
            this.col_UserName.DataPropertyName = colUserName;
            this.col_UserName.HeaderText = "User Name";
            this.col_UserName.Name = colUserName;
            this.col_UserName.ReadOnly = true;
            // 
            // col_FullName
            // 
            this.col_FullName.DataPropertyName = colFullName;
            this.col_FullName.HeaderText = "Full Name";
            this.col_FullName.Name = colFullName;
            this.col_FullName.ReadOnly = true;
            // 
            // col_UserDescription
            // 
            this.col_UserDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_UserDescription.DataPropertyName = colUserDescription;
            this.col_UserDescription.HeaderText = "Description";
            this.col_UserDescription.Name = colUserDescription;
            this.col_UserDescription.ReadOnly = true;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Window;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userAddBttn,
            this.userEditBttn,
            this.toolStripSeparator1,
            this.userDeleteBttn,
            this.toolStripSeparator3,
            this.changeUserPasswordBttn});
            this.toolStrip2.Location = new System.Drawing.Point(0, 150);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(378, 25);
            this.toolStrip2.TabIndex = 14;
            this.toolStrip2.Text = "usersToolStrip";
            // 
            // userAddBttn
            // 
            this.userAddBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.userAddBttn.Image = Properties.Resources.small_black_plus;
            this.userAddBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.userAddBttn.Name = "userAddBttn";
            this.userAddBttn.Size = new System.Drawing.Size(23, 22);
            this.userAddBttn.Text = "Add user";
            this.userAddBttn.ToolTipText = "Add a new user to the selected user group";
            this.userAddBttn.Click += new System.EventHandler(this.userAddBttn_Click);
            // 
            // userEditBttn
            // 
            this.userEditBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.userEditBttn.Image = Properties.Resources.small_black_pencil;
            this.userEditBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.userEditBttn.Name = "userEditBttn";
            this.userEditBttn.Size = new System.Drawing.Size(23, 22);
            this.userEditBttn.Text = "Edit user";
            this.userEditBttn.ToolTipText = "Edit the selected user";
            this.userEditBttn.Click += new System.EventHandler(this.userEditBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // userDeleteBttn
            // 
            this.userDeleteBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.userDeleteBttn.Image = Properties.Resources.small_black_minus;
            this.userDeleteBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.userDeleteBttn.Name = "userDeleteBttn";
            this.userDeleteBttn.Size = new System.Drawing.Size(23, 22);
            this.userDeleteBttn.Text = "Delete user";
            this.userDeleteBttn.ToolTipText = "Delete the selected user";
            this.userDeleteBttn.Click += new System.EventHandler(this.userDeleteBttn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // changeUserPasswordBttn
            // 
            this.changeUserPasswordBttn.AutoSize = false;
            this.changeUserPasswordBttn.Image = Properties.Resources.key_16;
            this.changeUserPasswordBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.changeUserPasswordBttn.Name = "changeUserPasswordBttn";
            this.changeUserPasswordBttn.Size = new System.Drawing.Size(150, 22);
            this.changeUserPasswordBttn.Text = "Change Password";
            this.changeUserPasswordBttn.ToolTipText = "Change the password for the selected user";
            this.changeUserPasswordBttn.Click += new System.EventHandler(this.changeUserPasswordBttn_Click);
            // 
            // EditUserGroupForm
            // 
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(464, 523);
            this.Controls.Add(this.usersBodyPanel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.permissionsPanel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.descEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditUserGroupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit User Group";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.permissionsPanel.ResumeLayout(false);
            this.permissionsPanel.PerformLayout();
            this.usersBodyPanel.ResumeLayout(false);
            this.usersBodyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userGrid)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion // Windows Form Designer generated code
    }
}
