/*
 * Edits a Play action, which names an audio sequence to play and a set of destinations, in the
 * same add, edit or duplicate modes as the other action dialogs. Every mode reloads the sequence
 * list from the database before showing the dialog. The destinations field is replaced as a whole,
 * either by the action's stored destinations or by the picker's result. destinationIds hands that
 * same object to the caller after OK. okBttn_Click requires a unique name, a selected sequence and
 * at least one destination.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Asks for a Play action: the audio sequence to play and the destinations to play it to. The
    /// caller stores the result.
    /// </summary>
    public partial class EditPlayActionForm : Form
    {
        /// <summary>
        /// Set only by edit; okBttn_Click uses it with originalName to skip the uniqueness check
        /// when the name is unchanged.
        /// </summary>
        private bool editing;
        private string originalName;
        /// <summary>
        /// Starts empty, so in add mode the user must pick destinations before OK is accepted.
        /// </summary>
        private SelectionList destinations = new SelectionList();

        public EditPlayActionForm()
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

        public long sequenceId
        {
            // okBttn_Click treats a negative id as no sequence selected.
            get { return ActionFormHelper.selectedId(sequenceCombo); }
        }

        public SelectionList destinationIds
        {
            get { return destinations; }
        }

        public DialogResult add(IWin32Window owner)
        {
            Text = Resources.cap_AddAction;
            pictureBox.Image = Resources.add_action;
            loadSequences();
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
            // The combo must be filled before selectRecord below, or there would be no entry to
            // select.
            loadSequences();
            nameEdit.Text = act.name;
            descriptionEdit.Text = act.description;
            // The default of -1 matches the negative id that okBttn_Click refuses, so an action
            // with no stored sequence needs one picked.
            ActionFormHelper.selectRecord(sequenceCombo, DB.getActionParamValue(act, ParamName.SequenceId, -1L));
            destinations = ActionFormHelper.destinations(act);
            destEdit.Text = ActionFormHelper.describe(destinations);
            return ShowDialog(owner);
        }

        private void loadSequences()
        {
            // ToList runs the ordered query while the context is open; the projection to
            // RecordData then runs over the list in memory.
            using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                ActionFormHelper.fillCombo(sequenceCombo, db.audiosequences.OrderBy(s => s.name).ToList()
                    .Select(s => new RecordData(s.id, s.name)));
        }

        private void destBttn_Click(object sender, EventArgs e)
        {
            // A null result leaves both the current destinations and their text unchanged.
            SelectionList sel = ActionFormHelper.pickDestinations(this, destinations);
            if (sel != null)
            {
                destinations = sel;
                destEdit.Text = ActionFormHelper.describe(destinations);
            }
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (actionName == "")
            {
                Dialogs.error(Resources.err_ActionNameRequired, nameEdit);
                return;
            }
            if ((!editing || actionName != originalName) && DB.actionExists(actionName))
            {
                Dialogs.error(Resources.err_ActionAlreadyExists, nameEdit);
                return;
            }
            if (sequenceId < 0)
            {
                Dialogs.error(Resources.err_AudioSequenceSelectionRequired, sequenceCombo);
                return;
            }
            // Count is read from the current list, whichever of the stored or picked lists it is.
            if (destinations.Count < 1)
            {
                Dialogs.error(Resources.err_NeedSelectAtLeastOneZone, destBttn);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
