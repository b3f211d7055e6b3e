/*
 * Shows a modal dialog that collects a System Command action's trimmed name, description and
 * command text, which the caller reads afterwards. add starts empty, while edit and duplicate fill
 * the fields from an existing action through editOrDuplicate before ShowDialog. The command text
 * is read from the action's parameters through the DB helper, not from the action object. OK runs
 * three checks in order and stops at the first one that fails.
 */
using System;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Asks for a System Command action: the command text the server runs. The caller stores the
    /// result.
    /// </summary>
    public partial class EditSysCmdActionForm : Form
    {
        /// <summary>
        /// Set by edit only, so after add or duplicate the OK handler checks every name against the
        /// database.
        /// </summary>
        private bool editing;
        /// <summary>
        /// Name the action had when edit opened it, so saving it unchanged does not clash with its
        /// own record.
        /// </summary>
        private string originalName;

        public EditSysCmdActionForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        public string actionName
        {
            get { return nameEdit.Text.Trim(); }
        }

        public string actionDescription
        {
            get { return descriptionEdit.Text.Trim(); }
        }

        public string commandText
        {
            get { return commandEdit.Text.Trim(); }
        }

        public DialogResult add(IWin32Window owner)
        {
            Text = Resources.cap_AddAction;
            pictureBox.Image = Resources.add_action;
            return ShowDialog(owner);
        }

        public DialogResult edit(IWin32Window owner, action act)
        {
            editing = true;
            originalName = act.name;
            // edit changes neither caption nor picture, so it keeps the designer's "Edit System
            // Command Action" caption and edit_action image.
            return editOrDuplicate(owner, act);
        }

        /// <summary>
        /// The copy starts with the original's name, which must be changed before OK is accepted.
        /// </summary>
        public DialogResult duplicate(IWin32Window owner, action act)
        {
            Text = Resources.cap_DuplicateAction;
            pictureBox.Image = Resources.duplicate_action;
            return editOrDuplicate(owner, act);
        }

        private DialogResult editOrDuplicate(IWin32Window owner, action act)
        {
            nameEdit.Text = act.name;
            descriptionEdit.Text = act.description;
            // The command is stored as the action's parameter under ParamName.Text.
            commandEdit.Text = DB.getActionParamValue(act, ParamName.Text, "");
            return ShowDialog(owner);
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (actionName == "")
            {
                Dialogs.error(Resources.err_ActionNameRequired, nameEdit);
                return;
            }
            // A renamed action, or any name in add or duplicate, must not already exist.
            if ((!editing || actionName != originalName) && DB.actionExists(actionName))
            {
                Dialogs.error(Resources.err_ActionAlreadyExists, nameEdit);
                return;
            }
            // The command is checked after the name, so a form with both errors reports the name
            // first.
            if (commandText == "")
            {
                Dialogs.error(Resources.err_ActionCommandRequired, commandEdit);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
