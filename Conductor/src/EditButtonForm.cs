/*
 * Runs a modal dialog that adds or edits a button's settings. Both add and edit call loadData to
 * fill the audio sequence, trigger and email list combos from the database, preset the fields,
 * then show the dialog. After OK, the caller reads the results through the read-only properties.
 * In the icon, audio sequence, email list and trigger combos, entry 0 means "none", and every
 * property maps that entry to -1 or "". okBttn_Click keeps the dialog open until the caption,
 * category, audio selection and at least one action are valid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Solmevo.Utility;


namespace Conductor {
    public partial class EditButtonForm : Form {
        /// <summary>
        /// Set by add and edit before fillIconCombo. iconCombo_DrawItem draws from it, so it must
        /// be assigned before the combo paints.
        /// </summary>
        ImageList buttonImageList;

        ButtonKind buttonKind;

        public EditButtonForm(ButtonKind kind) {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            buttonKind = kind;
        }

        public String caption {
            get {
                return captionEdit.Text.Trim();
            }
        }

        public string description {
            get {
                return descriptionEdit.Text.Trim();
            }
        }

        public string category {
            get {
                return categoryCombo.Text;
            }
        }

        /// <summary>
        /// Item 0 of iconCombo is a placeholder, so the index shifts by one. Selection 0 gives -1
        /// (no icon), and selection 3 gives image 2.
        /// </summary>
        public int iconIndex {
            get {
                return iconCombo.SelectedIndex - 1;
            }
        }

        /// <summary>
        /// Returns "" when nothing is selected or when the "no sequence" entry at index 0 is
        /// selected. Otherwise it returns the sequence name.
        /// </summary>
        public String audiosequence {
            get {
                if (audioSequenceCombo.SelectedItem == null ||
                    audioSequenceCombo.SelectedIndex == 0) {
                    return "";
                } else {
                    return audioSequenceCombo.Items[audioSequenceCombo.SelectedIndex] as string;
                }
                    
            }
        }

        public bool confirm {
            get {
                return confirmCheck.Checked;
            }
        }

         public bool toAllZones {
            get {
                return allZonesCheck.Checked;
            }
        }


       /// <summary>
       /// Index 0 is the "(Do Not Send Email)" text entry and -1 means no selection. Both give -1;
       /// any other entry is an EmailList whose id is returned.
       /// </summary>
       public long emailListId {
            get {
                if (emailListCombo.SelectedIndex < 1) {
                    return -1;
                } else {
                    return (emailListCombo.SelectedItem as EmailList).id;
                }

            }
        }

        /// <summary>
        /// Entry 0 is a RecordData with id -1 for "no trigger". add, edit and loadTriggersCombo
        /// always leave a selection in place before this is read.
        /// </summary>
        public long trigger {
            get
            {
                return (triggerCombo.Items[triggerCombo.SelectedIndex] as RecordData).id;
            }
        }

        /// <summary>
        /// Returns "" for the "no trigger" entry or when nothing is selected. Otherwise it returns
        /// the shown trigger name.
        /// </summary>
        public string triggerName
        {
            get
            {
                if (triggerCombo.SelectedIndex < 1) {
                    return "";
                } else {
                    return triggerCombo.Text;
                }
            }
        }


        /// <summary>
        /// loadData must run first so the combos hold their items before the selections below. The
        /// category is set as text, so a value missing from catList still shows.
        /// </summary>
        public DialogResult edit(IWin32Window parent, ButtonInfo bttn,
                                 List<String> catList, ImageList buttonImageList) {
            this.Text = Properties.Resources.cap_EditBellButton;
            loadData();
            captionEdit.Text = bttn.caption;
            descriptionEdit.Text = bttn.description;
            foreach( String c in catList ) {
                categoryCombo.Items.Add(c);
            }
            categoryCombo.Text = bttn.category;

            this.buttonImageList = buttonImageList;
            fillIconCombo(buttonImageList);
            // Adding one maps a stored -1 (no icon) to the placeholder at item 0.
            iconCombo.SelectedIndex = bttn.iconIndex + 1;

            // If the stored sequence no longer exists, IndexOf gives -1 and leaves no selection.
            // okBttn_Click then reports that.
            if (bttn.audioSequence != null && bttn.audioSequence != "") {
                audioSequenceCombo.SelectedIndex =
                    audioSequenceCombo.Items.IndexOf(bttn.audioSequence);
            } else {
                audioSequenceCombo.SelectedIndex = 0;
            }

            // Only positive ids are searched. With no match, or no list stored, the combo falls
            // back to entry 0, "(Do Not Send Email)".
            if (bttn.emailListId > 0) {
                foreach (var item in emailListCombo.Items) {
                    if ((item is EmailList) && (item as EmailList).id == bttn.emailListId) {
                        emailListCombo.SelectedItem = item;
                        break;
                    }
                }
            }
            if (emailListCombo.SelectedIndex < 0) {
                emailListCombo.SelectedIndex = 0;
            }

            // Starts on "no trigger", then selects the entry whose id matches. A trigger id that
            // is not found leaves entry 0 selected.
            triggerCombo.SelectedIndex = 0;
            foreach (var item in triggerCombo.Items) {
                if ((item as RecordData).id == bttn.triggerId) {
                    triggerCombo.SelectedItem = item;
                    break;
                }
            }

            confirmCheck.Checked = bttn.confirm;
            allZonesCheck.Checked = bttn.toAllZones;


            return this.ShowDialog(parent);
        }


        /// <summary>
        /// Adds one placeholder item, then one item per image. The item text is never drawn; the
        /// items only act as index slots for iconCombo_DrawItem.
        /// </summary>
        private void fillIconCombo(ImageList buttonImageList) {
            iconCombo.Items.Add("-1");
            for (int i = 0; i < buttonImageList.Images.Count; i++) {
                iconCombo.Items.Add( i.ToString() );
            }
        }


        /// <summary>
        /// When only one category exists, it is selected for the user. Every other selector starts
        /// on its "none" entry.
        /// </summary>
        public DialogResult add(IWin32Window parent, List<String> catList, ImageList buttonImageList) {
            this.Text = Properties.Resources.cap_AddBellButton;
            this.pictureBox.Image = Properties.Resources.add_bell_button;
            loadData();
            foreach (String c in catList) {
                categoryCombo.Items.Add(c);
            }
            if (catList.Count == 1) {
                categoryCombo.SelectedIndex = 0;
            }
            this.buttonImageList = buttonImageList;
            fillIconCombo(buttonImageList);
            iconCombo.SelectedIndex = 0;
            emailListCombo.SelectedIndex = 0;
            triggerCombo.SelectedIndex = 0;
            return this.ShowDialog(parent);
        }


        private void EditButtonForm_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Each failed check shows an error at the offending control and returns without setting
        /// DialogResult, so the dialog stays open. Setting DialogResult to OK is what closes it.
        /// </summary>
        private void okBttn_Click(object sender, EventArgs e) {
            if( captionEdit.Text.Trim() == "" ) {
                Dialogs.error(Properties.Resources.err_ButtonCaptionRequired, captionEdit);
                return;
            }
            if (categoryCombo.Text.Trim() == "") {
                Dialogs.error(Properties.Resources.err_ButtonCategoryRequired, categoryCombo);
                return;
            }
            if (audioSequenceCombo.SelectedIndex < 0) {
                Dialogs.error(Properties.Resources.err_AudioSequenceSelectionRequired, 
                              audioSequenceCombo);
                return;
            }
            if( ! atLeastOneActionSelected() ) {
                Dialogs.error(Properties.Resources.err_AtLeastOneActionRequired, audioSequenceCombo);
                return;
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Any one action is enough. For example, no sequence and no trigger but email list id 7
        /// gives 7 &gt; -1, which is true.
        /// </summary>
        private bool atLeastOneActionSelected() {
            return (this.audiosequence != "")
                || (this.triggerName != "")
                || (this.emailListId > -1);

        }

        /// <summary>
        /// Index 0, the placeholder, draws only the background, so "no icon" appears blank. Index n
        /// draws image n-1 at the image list's size, at the item's top-left corner.
        /// </summary>
        private void iconCombo_DrawItem(object sender, DrawItemEventArgs e) {
            e.DrawBackground();
            if (e.Index > 0) {
                Rectangle r = new Rectangle(e.Bounds.Left, e.Bounds.Top,
                                            buttonImageList.ImageSize.Width,
                                            buttonImageList.ImageSize.Height);
                e.Graphics.DrawImage(buttonImageList.Images[e.Index - 1], r);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Reloads after the trigger editor closes so that new or renamed triggers appear.
        /// loadTriggersCombo keeps the current choice by id.
        /// </summary>
        private void editTriggersBttn_Click(object sender, EventArgs e) {
            using (EditTriggersForm form = new EditTriggersForm()) {
                form.ShowDialog(this);
                loadTriggersCombo();
            }
        }

        /// <summary>
        /// Each list begins with a "none" entry at index 0, which the properties depend on. Both
        /// lists are sorted by name. The finally block resets the audio selection to entry 0 even
        /// if the query fails.
        /// </summary>
        private void loadData() {
            using (conductorDataContext dc = new conductorDataContext(DB.connectionString)) {
                audioSequenceCombo.BeginUpdate();
                try {
                    audioSequenceCombo.Items.Clear();
                    audioSequenceCombo.Items.Add(Properties.Resources.NoAudioSequence);
                    foreach (audiosequence s in dc.audiosequences.OrderBy(a => a.name)) {
                        audioSequenceCombo.Items.Add(s.name);
                    }
                } finally {
                    this.audioSequenceCombo.SelectedIndex = 0;
                    audioSequenceCombo.EndUpdate();
                }

                loadTriggersCombo();
                
                emailListCombo.BeginUpdate();
                try {
                    emailListCombo.Items.Clear();
                    emailListCombo.Items.Add("(Do Not Send Email)");
                    foreach (emaillist lst in dc.emaillists.OrderBy(el => el.name)) {
                        emailListCombo.Items.Add(new EmailList(lst.id, lst.name));
                    }
                } finally {
                    this.emailListCombo.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Remembers the selected trigger's id before clearing the list, then reselects by id after
        /// reloading. If id 5 still exists it stays selected; if it was deleted, the selection
        /// falls back to entry 0.
        /// </summary>
        private void loadTriggersCombo() {
            long selection;
            if (triggerCombo.SelectedItem != null) {
                selection = (triggerCombo.SelectedItem as RecordData).id;
            } else {
                selection = -1;
            }


            using (conductorDataContext dc = new conductorDataContext(DB.connectionString)) {
                triggerCombo.BeginUpdate();
                try {
                    triggerCombo.Items.Clear();
                    triggerCombo.Items.Add(
                        new RecordData(-1, Properties.Resources.NoTrigger));
                    foreach (trigger t in
                             dc.triggers.OrderBy(t => t.name)) {
                        int i = triggerCombo.Items.Add(new RecordData(t.id, t.name));
                        if (t.id == selection) {
                            triggerCombo.SelectedIndex = i;
                        }
                    }
                    if (triggerCombo.SelectedIndex == -1) {
                        triggerCombo.SelectedIndex=0;
                    }
                } finally {
                    triggerCombo.EndUpdate();
                }
            }

        }
    }
}
