/*
 * Edits the name, description and duration of a Pause action in one of three modes: add, edit or
 * duplicate. Add and duplicate set their own caption and image, and edit and duplicate both fill
 * the fields from an existing action through editOrDuplicate. Only edit records the original name,
 * which okBttn_Click uses to let an unchanged name pass the uniqueness check. Callers read
 * actionName, actionDescription and duration after OK.
 */
using System;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Asks for a Pause action: how long the trigger script waits, in milliseconds. The caller
    /// stores the result.
    /// </summary>
    public partial class EditPauseActionForm : Form
    {
        /// <summary>
        /// Stays false for add and duplicate, so in those modes any name already in the database is
        /// refused.
        /// </summary>
        private bool editing;
        private string originalName;

        public EditPauseActionForm()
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

        public int duration
        {
            // The control's range of 1 to 3600000 keeps this cast within int.
            get { return (int)durationEdit.Value; }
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
            // Uses 1000 ms when the action has no stored Duration parameter.
            durationEdit.Value = DB.getActionParamValue(act, ParamName.Duration, 1000L);
            return ShowDialog(owner);
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (actionName == "")
            {
                Dialogs.error(Resources.err_ActionNameRequired, nameEdit);
                return;
            }
            // Example: when editing "Wait", leaving the name as "Wait" skips the lookup, but
            // renaming it to "Intro" fails if "Intro" exists. In duplicate mode editing is false,
            // so the copied name clashes with the original until it is changed.
            if ((!editing || actionName != originalName) && DB.actionExists(actionName))
            {
                Dialogs.error(Resources.err_ActionAlreadyExists, nameEdit);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
