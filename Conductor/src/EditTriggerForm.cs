/*
 * Shows a modal dialog that collects a trigger script's name, description, enabled flag and an
 * ordered list of action ids. The left list holds every action sorted by name. The right list is
 * the script, built by copying entries across and reordering them, and it is the only place the
 * order is kept. add, edit and duplicate each fill the left list from the database before
 * ShowDialog. edit and duplicate also rebuild the script from the trigger's links. OK needs a
 * non-empty, unused name and at least one script entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Asks for a trigger script: its name, description, whether it is enabled, and the ordered
    /// list of actions it runs (an action may occur more than once). The caller stores the result.
    /// </summary>
    public partial class EditTriggerForm : Form
    {
        /// <summary>
        /// Set by edit only, so after add or duplicate the OK handler checks every name against the
        /// database.
        /// </summary>
        private bool editing;
        /// <summary>
        /// Name the trigger had when edit opened it, used to skip the existence check when the name
        /// is kept.
        /// </summary>
        private string originalName;

        public EditTriggerForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        public string triggerName
        {
            get { return nameEdit.Text.Trim(); }
        }

        public string triggerDescription
        {
            get { return descriptionEdit.Text.Trim(); }
        }

        public bool triggerEnabled
        {
            get { return enabledCheck.Checked; }
        }

        /// <summary>
        /// The action ids in the order they run.
        /// </summary>
        public List<long> actions
        {
            // Reads the script list from top to bottom and keeps repeats: entries A(3), B(5), A(3)
            // give [3, 5, 3].
            get { return scriptList.Items.Cast<RecordData>().Select(r => r.id).ToList(); }
        }

        public DialogResult add(IWin32Window owner)
        {
            Text = Resources.cap_AddTrigger;
            loadActions();
            return ShowDialog(owner);
        }

        public DialogResult edit(IWin32Window owner, trigger t)
        {
            editing = true;
            originalName = t.name;
            return editOrDuplicate(owner, t);
        }

        /// <summary>
        /// The copy starts with the original's name, which must be changed before OK is accepted.
        /// </summary>
        public DialogResult duplicate(IWin32Window owner, trigger t)
        {
            Text = Resources.cap_DuplicateTrigger;
            return editOrDuplicate(owner, t);
        }

        private DialogResult editOrDuplicate(IWin32Window owner, trigger t)
        {
            // The available actions must be loaded first, because the script entries below are
            // looked up in that list.
            loadActions();
            nameEdit.Text = t.name;
            descriptionEdit.Text = t.description;
            enabledCheck.Checked = t.enabled;
            // Links are replayed in ascending ordering. A link whose action id has no entry in the
            // available list is dropped from the script.
            foreach (triggeractionlink l in t.triggeractionlinks.OrderBy(l => l.ordering))
            {
                RecordData rd = availableList.Items.Cast<RecordData>().FirstOrDefault(r => r.id == l.actionid);
                if (rd != null)
                    scriptList.Items.Add(new RecordData(rd.id, rd.name));
            }
            return ShowDialog(owner);
        }

        private void loadActions()
        {
            // The data context is disposed before the dialog shows. ToList fetches the rows before
            // the RecordData items are built from them.
            using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                availableList.Items.AddRange(db.actions.OrderBy(a => a.name).ToList()
                    .Select(a => new RecordData(a.id, a.name)).ToArray());
        }

        private void addBttn_Click(object sender, EventArgs e)
        {
            RecordData rd = availableList.SelectedItem as RecordData;
            if (rd != null)
                scriptList.SelectedIndex = scriptList.Items.Add(new RecordData(rd.id, rd.name));
        }

        private void removeBttn_Click(object sender, EventArgs e)
        {
            int i = scriptList.SelectedIndex;
            if (i < 0)
                return;
            scriptList.Items.RemoveAt(i);
            // Selects the item that moved into the freed slot, or the last item if the end was
            // removed. With 3 items, removing index 2 selects index 1. Removing the only item
            // gives Min(0, -1) = -1, which clears the selection.
            scriptList.SelectedIndex = Math.Min(i, scriptList.Items.Count - 1);
        }

        private void upBttn_Click(object sender, EventArgs e)
        {
            move(-1);
        }

        private void downBttn_Click(object sender, EventArgs e)
        {
            move(1);
        }

        /// <summary>
        /// A step of -1 moves up and +1 moves down. With 4 items and index 3 selected, a step of +1
        /// gives j = 4, which is out of range, so nothing moves.
        /// </summary>
        private void move(int step)
        {
            int i = scriptList.SelectedIndex;
            int j = i + step;
            if (i < 0 || j < 0 || j >= scriptList.Items.Count)
                return;
            object item = scriptList.Items[i];
            scriptList.Items.RemoveAt(i);
            scriptList.Items.Insert(j, item);
            // Reselecting at the new index lets repeated clicks keep moving the same entry.
            scriptList.SelectedIndex = j;
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (triggerName == "")
            {
                Dialogs.error(Resources.err_TriggerNameRequired, nameEdit);
                return;
            }
            if ((!editing || triggerName != originalName) && DB.triggerExists(triggerName))
            {
                Dialogs.error(Resources.err_TriggerAlreadyExists, nameEdit);
                return;
            }
            // The error is reported against the available list, the list the user picks actions
            // from.
            if (scriptList.Items.Count < 1)
            {
                Dialogs.error(Resources.err_AtLeastOneActionRequired, availableList);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
