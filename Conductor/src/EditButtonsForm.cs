using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor {
    /// <summary>
    /// Lists the buttons of one kind (rows of buttons with that kind) and adds, edits, deletes and
    /// reorders them, writing each change at once. Also sets the kind's button size and icon
    /// display in the options file. edit returns OK when anything changed.
    /// </summary>
    public partial class EditButtonsForm : Form {
        ButtonKind kind;
        ImageList imageList;
        bool changed;

        public EditButtonsForm(ButtonKind kind, ImageList imageList) {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            this.kind = kind;
            this.imageList = imageList;
            buttonList.SmallImageList = imageList;
            switch (kind) {
                case ButtonKind.BellsAndAlarms: Text = Resources.cap_BellsAndTones; break;
                case ButtonKind.EmergencyAlerts: Text = Resources.cap_EmergencyAlerts; break;
                case ButtonKind.PA: Text = Resources.cap_PA; break;
                case ButtonKind.Control: Text = Resources.cap_Control; break;
            }
            // Hooked only after the stored values are shown, so showing them changes nothing.
            sizeCombo.SelectedIndex = AppOptions.buttonSize(kind);
            iconsCheck.Checked = AppOptions.displayButtonIcon(kind);
            sizeCombo.SelectedIndexChanged += new EventHandler(displayOption_Changed);
            iconsCheck.CheckedChanged += new EventHandler(displayOption_Changed);
        }

        public DialogResult edit(IWin32Window owner) {
            loadList(-1);
            ShowDialog(owner);
            return changed ? DialogResult.OK : DialogResult.Cancel;
        }

        private void displayOption_Changed(object sender, EventArgs e) {
            AppOptions.setButtonSize(kind, sizeCombo.SelectedIndex);
            AppOptions.setDisplayButtonIcon(kind, iconsCheck.Checked);
            AppOptions.save();
            changed = true;
        }

        private void buttonList_SelectedIndexChanged(object sender, EventArgs e) {
            updateControlStates();
        }

        private void buttonList_DoubleClick(object sender, EventArgs e) {
            editSelected();
        }

        private void addBttn_Click(object sender, EventArgs e) {
            using (EditButtonForm form = new EditButtonForm(kind)) {
                if (form.add(this, categories(), imageList) != DialogResult.OK) {
                    return;
                }
                using (conductorDataContext dc = new conductorDataContext(DB.connectionString)) {
                    // Ordered last; loadList then moves it to the end of its category.
                    button b = new button() { kind = (int)kind, ordering = buttonList.Items.Count };
                    setValues(dc, b, form);
                    dc.buttons.InsertOnSubmit(b);
                    if (!DB.submitChanges(dc)) {
                        DialogHelpers.DBErrorDialogWithDetail(Resources.err_ButtonCouldNotBeAdded);
                        return;
                    }
                    changed = true;
                    loadList(b.id);
                }
            }
        }

        private void editBttn_Click(object sender, EventArgs e) {
            editSelected();
        }

        private void deleteBttn_Click(object sender, EventArgs e) {
            if (buttonList.SelectedItems.Count != 1 ||
                !Dialogs.confirm(Resources.dlg_ConfirmDeleteButton, buttonList.SelectedItems[0].SubItems[1].Text)) {
                return;
            }
            long id = (long)buttonList.SelectedItems[0].Tag;
            using (conductorDataContext dc = new conductorDataContext(DB.connectionString)) {
                dc.buttons.DeleteOnSubmit((from b in dc.buttons where b.id == id select b).Single());
                if (!DB.submitChanges(dc)) {
                    DialogHelpers.DBErrorDialogWithDetail(Resources.err_ButtonCouldNotBeDeleted);
                    return;
                }
            }
            changed = true;
            loadList(-1);
        }

        private void upBttn_Click(object sender, EventArgs e) {
            moveSelected(-1);
        }

        private void downBttn_Click(object sender, EventArgs e) {
            moveSelected(1);
        }

        private void editSelected() {
            if (buttonList.SelectedItems.Count != 1) {
                return;
            }
            long id = (long)buttonList.SelectedItems[0].Tag;
            using (conductorDataContext dc = new conductorDataContext(DB.connectionString)) {
                button b = (from x in dc.buttons where x.id == id select x).Single();
                ButtonInfo info = new ButtonInfo() {
                    caption = b.caption,
                    description = b.description,
                    category = b.category,
                    iconIndex = b.iconindex,
                    audioSequence = b.audiosequenceid.HasValue ? DB.audioSequenceName(b.audiosequenceid.Value) : "",
                    ordering = b.ordering,
                    confirm = b.confirm,
                    toAllZones = b.alwaysallzones,
                    emailListId = b.emaillistid ?? -1,
                    triggerId = b.triggerid ?? -1
                };
                using (EditButtonForm form = new EditButtonForm(kind)) {
                    if (form.edit(this, info, categories(), imageList) != DialogResult.OK) {
                        return;
                    }
                    setValues(dc, b, form);
                    if (!DB.submitChanges(dc)) {
                        DialogHelpers.DBErrorDialogWithDetail(Resources.err_ButtonCouldNotBeUpdated);
                        return;
                    }
                }
            }
            changed = true;
            loadList(id);
        }

        /// <summary>
        /// Swaps the selected button with its neighbour in the same category. A neighbour of
        /// another category means the whole category moves past that one, because each category
        /// is one tab and its buttons must stay together.
        /// </summary>
        private void moveSelected(int step) {
            if (buttonList.SelectedIndices.Count != 1) {
                return;
            }
            int index = buttonList.SelectedIndices[0];
            long id = (long)buttonList.Items[index].Tag;
            using (conductorDataContext dc = new conductorDataContext(DB.connectionString)) {
                List<button> rows = loadRows(dc);
                button moved = rows[index];
                button other = rows[index + step];
                if (moved.category == other.category) {
                    rows[index] = other;
                    rows[index + step] = moved;
                } else {
                    List<button> block = rows.Where(b => b.category == moved.category).ToList();
                    rows.RemoveAll(b => b.category == moved.category);
                    int at = (step < 0) ? rows.FindIndex(b => b.category == other.category)
                                        : rows.FindLastIndex(b => b.category == other.category) + 1;
                    rows.InsertRange(at, block);
                }
                saveOrdering(dc, rows);
            }
            loadList(id);
        }

        /// <summary>
        /// The buttons of this kind by ordering, with each category's buttons brought together
        /// where its first button stands.
        /// </summary>
        private List<button> loadRows(conductorDataContext dc) {
            List<button> rows = (from b in dc.buttons where b.kind == (int)kind orderby b.ordering select b).ToList();
            return rows.GroupBy(b => b.category).SelectMany(g => g).ToList();
        }

        /// <summary>
        /// Numbers the rows 0, 1, 2... in list order, writing only those that change.
        /// </summary>
        private void saveOrdering(conductorDataContext dc, List<button> rows) {
            bool renumbered = false;
            for (int i = 0; i < rows.Count; i++) {
                if (rows[i].ordering != i) {
                    rows[i].ordering = i;
                    renumbered = true;
                }
            }
            if (!renumbered) {
                return;
            }
            if (DB.submitChanges(dc)) {
                changed = true;
            } else {
                DialogHelpers.DBErrorDialogWithDetail(Resources.err_ButtonCouldNotBeUpdated);
            }
        }

        private void loadList(long selectId) {
            List<button> rows;
            using (conductorDataContext dc = new conductorDataContext(DB.connectionString)) {
                rows = loadRows(dc);
                saveOrdering(dc, rows);
            }
            buttonList.BeginUpdate();
            try {
                buttonList.Items.Clear();
                foreach (button b in rows) {
                    ListViewItem item = new ListViewItem(new string[] { b.category, b.caption, b.description }, b.iconindex);
                    item.Tag = b.id;
                    buttonList.Items.Add(item);
                    if (b.id == selectId) {
                        item.Selected = true;
                        item.EnsureVisible();
                    }
                }
            } finally {
                buttonList.EndUpdate();
            }
            updateControlStates();
        }

        private List<string> categories() {
            return buttonList.Items.Cast<ListViewItem>().Select(i => i.Text).Distinct().ToList();
        }

        private void setValues(conductorDataContext dc, button b, EditButtonForm form) {
            b.caption = form.caption;
            b.description = form.description;
            b.category = form.category;
            // No icon chosen gives -2 (no combo entry); it is stored as -1, the placeholder.
            b.iconindex = Math.Max(form.iconIndex, -1);
            b.confirm = form.confirm;
            b.alwaysallzones = form.toAllZones;
            // The editor gives the audio sequence by name, "" for none, and -1 for no list or trigger.
            string seqName = form.audiosequence;
            b.audiosequenceid = (seqName == "") ? (long?)null
                : (from a in dc.audiosequences where a.name == seqName select a).Single().id;
            b.emaillistid = (form.emailListId > -1) ? form.emailListId : (long?)null;
            b.triggerid = (form.trigger > -1) ? form.trigger : (long?)null;
        }

        private void updateControlStates() {
            int index = (buttonList.SelectedIndices.Count == 1) ? buttonList.SelectedIndices[0] : -1;
            editBttn.Enabled = (index > -1);
            deleteBttn.Enabled = (index > -1);
            upBttn.Enabled = (index > 0);
            downBttn.Enabled = (index > -1) && (index < buttonList.Items.Count - 1);
        }
    }
}
