/*
 * Provides a filter text box with a drop-down menu that picks a match operator (contains or starts
 * with) and, optionally, one of the caller's criteria. The checked menu items are the only record
 * of the current choice. getFilterArgs reads them again on each call, so every event and the
 * criteriaIndex and filterOperator properties report what the menu shows at that moment. Return,
 * menu changes while text is present, the cancel button and Escape raise OnFilterActivated or
 * OnFilterCancelled. Callers normally create the control with addToToolbar and supply criteria
 * with setCriteriaItems.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Solmevo.Utility {
    public partial class FilterView : UserControl {

        /// <summary>
        /// Win32 SendMessage, used here only to pass the cue banner text to the edit box's native
        /// window.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        // defines a prompt-message to show in edit boxes (text box)
        private const int EM_SETCUEBANNER = 0x1501;

        public FilterView() {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            // Reading filterTextEdit.Handle creates the native edit control if it does not exist
            // yet, so the prompt can be sent from the constructor; wParam 0 hides the prompt while
            // the box has focus.
            SendMessage(filterTextEdit.Handle, (int)FilterView.EM_SETCUEBANNER, 0, "Enter filter text");
            this.BorderColour = System.Drawing.Color.FromArgb(160, 182, 201);
        }

        /// <summary>
        /// The getter trims, so "  abc " reads as "abc"; the setter stores the text exactly as
        /// given.
        /// </summary>
        public string filterText {
            get { return this.filterTextEdit.Text.Trim(); }
            set { this.filterTextEdit.Text = value; }
        }

        /// <summary>
        /// This is -1 when no caller criterion is checked, as before setCriteriaItems or after an
        /// empty array.
        /// </summary>
        public int criteriaIndex {
            get { return getFilterArgs().criteriaIndex; }
        }

        public FilterEventArgs.FilterOperator filterOperator {
            get { return getFilterArgs().filterOperator; }
        }

        /// <summary>
        /// FilterView_Paint draws with this colour; setting it does not trigger a repaint, so a
        /// change shows on the next Paint.
        /// </summary>
        public Color BorderColour { get; set; }

        public static FilterView addToToolbar(ToolStrip toolbar) {
            // Width 150 replaces the designer's 213 and raises Resize, which moves the cancel
            // button to 150 - (16 + 4) = 130.
            FilterView filter = new FilterView() { Width = 150 };
            ToolStripControlHost hostedItem = new ToolStripControlHost(filter);

            // Suspending layout lets the toolbar lay out once after the new host is added.
            toolbar.SuspendLayout();
            toolbar.Items.Add(hostedItem);
            toolbar.ResumeLayout();

            return filter;
        }
        public static FilterView addToToolbar(ToolStrip toolbar, string[] criteria, FilterActivateHandler filterActivated,
                                              CancelFilterHandler filterCancelled) {
            FilterView filter = FilterView.addToToolbar(toolbar);
            // Criteria are appended after the operator items and the separator; OnCriteriaSelected
            // is not wired here.
            filter.setCriteriaItems(criteria);
            filter.OnFilterActivated += new FilterActivateHandler(filterActivated);
            filter.OnFilterCancelled += new CancelFilterHandler(filterCancelled);
            return filter;
        }

        public delegate void FilterActivateHandler(object sender, FilterEventArgs e);
        public event FilterActivateHandler OnFilterActivated;

        public delegate void CancelFilterHandler(object sender, FilterEventArgs e);
        public event CancelFilterHandler OnFilterCancelled;

        public delegate void CriteriaItemSelectedHandler(object sender, FilterEventArgs e);
        public event CriteriaItemSelectedHandler OnCriteriaSelected;

        public void setCriteriaItems(string[] itemNames) {
            int i = 0;
            foreach (string itemName in itemNames) {
                // Tag holds the item's zero-based position and also marks it as a criterion,
                // because the designer's operator items have no Tag. The first item starts
                // checked, so criteriaIndex is 0 until the user picks another.
                ToolStripMenuItem item = new ToolStripMenuItem(itemName, null, filterMenuItemClicked);
                if (i == 0) { item.Checked = true; }
                item.Tag = i++;
                criteriaMenu.Items.Add(item);
            }
        }
        public void resetFilter() {
            this.filterTextEdit.Clear();
        }
        public void cancelFilter() {
            this.filterTextEdit.Clear();
            if (OnFilterCancelled != null) {
                // The arguments are built after the clear, so handlers receive an empty
                // filterText.
                OnFilterCancelled(this, getFilterArgs());
            }
            FilterView.SendMessage(filterTextEdit.Handle, (int)FilterView.EM_SETCUEBANNER, 0, "Enter filter text");
        }

        public bool editFocused {
            get { return filterTextEdit.Focused;  }
        }
        /// <summary>
        /// Makes criterion items act as radio buttons. Clicking the item that is already checked
        /// sets raiseSelectedEvent to false, so neither event fires. Example: with criteria
        /// {"Name","Code"} and Name checked, clicking Code unchecks Name, raises OnCriteriaSelected
        /// with criteriaIndex 1, then raises OnFilterActivated only if the box holds non-blank
        /// text.
        /// </summary>
        private void filterMenuItemClicked(object sender, EventArgs e) {
            bool raiseSelectedEvent = true;
            foreach (ToolStripItem item in criteriaMenu.Items) {
                if (item is ToolStripMenuItem && item.Tag != null) {
                    ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                    if (menuItem == sender) {
                        raiseSelectedEvent = !menuItem.Checked;
                        menuItem.Checked = true;
                    } else {
                        menuItem.Checked = false;
                    }
                }
            }
            // Focus returns to the box so the user can keep typing after the menu closes.
            this.filterTextEdit.Focus();

            if (raiseSelectedEvent && OnCriteriaSelected != null) {
                OnCriteriaSelected(this, getFilterArgs());
            }
            if (raiseSelectedEvent && OnFilterActivated != null && filterTextEdit.Text.Trim() != "") {
                OnFilterActivated(this, getFilterArgs());
            }

        }
        private void cancelBttn_Click(object sender, EventArgs e) {
            cancelFilter();
        }
        private void activateFilter() {
            if (OnFilterActivated != null) {
                OnFilterActivated(this, getFilterArgs());
            }
        }
        private void criteriaBttn_Click(object sender, EventArgs e) {
            // The menu opens at the button's left edge, directly below it.
            criteriaMenu.Show(this.criteriaBttn, 0, this.criteriaBttn.Height);
        }

        private void filterTextEdit_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode.Equals(Keys.Return) || e.KeyCode.Equals(Keys.Return)) {
                activateFilter();
                e.SuppressKeyPress = true; // get rid of beep
            } else if (e.KeyCode.Equals(Keys.Escape)) {
                cancelFilter();
                e.SuppressKeyPress = true; // get rid of beep
            }
        }
        private void filterTextEdit_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode.Equals(Keys.Escape)) {
                cancelFilter();
                e.SuppressKeyPress = true; // get rid of beep
            }
        }
        private FilterEventArgs getFilterArgs() {
            FilterEventArgs args = new FilterEventArgs();
            args.criteriaIndex = -1;
            // The first checked criterion wins; if none is checked, criteriaIndex stays -1.
            foreach (ToolStripItem item in criteriaMenu.Items) {
                if (item is ToolStripMenuItem && item.Tag != null) {
                    if ((item as ToolStripMenuItem).Checked) {
                        args.criteriaIndex = (int)item.Tag;
                        break;
                    }
                }
            }
            args.filterText = this.filterTextEdit.Text.Trim();
            // Only containsItem decides the operator; StartsWith applies whenever Contains is
            // unchecked.
            if (this.containsItem.Checked) {
                args.filterOperator = Utility.FilterEventArgs.FilterOperator.Contains;
            } else {
                args.filterOperator = Utility.FilterEventArgs.FilterOperator.StartsWith;
            }
            return args;
        }
        /// <summary>
        /// The two operator items are kept mutually exclusive by hand, and the filter is rerun only
        /// when there is text to apply.
        /// </summary>
        private void containsItem_Click(object sender, EventArgs e) {
            this.containsItem.Checked = true;
            this.startsWithItem.Checked = false;
            this.filterTextEdit.Focus();
            if (this.filterTextEdit.Text.Trim() != "") { activateFilter(); }
        }
        private void startsWithItem_Click(object sender, EventArgs e) {
            this.containsItem.Checked = false;
            this.startsWithItem.Checked = true;
            this.filterTextEdit.Focus();
            if (this.filterTextEdit.Text.Trim() != "") { activateFilter(); }
        }

        private void FilterView_Paint(object sender, PaintEventArgs e) {
            using (Pen pen = new Pen(BorderColour)) {
                // Example: for a 213 by 23 control, the rectangle runs from (1,1) to (212,22).
                e.Graphics.DrawRectangle(pen, 1, 1, this.Width - 2, this.Height - 2);
            }
        }

        /// <summary>
        /// Return and Escape are caught here while the box has focus, and returning true marks the
        /// key as handled so it is not processed further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.Escape && filterTextEdit.Focused) {
                cancelFilter();
                return true;
            }
            if (keyData == Keys.Return && filterTextEdit.Focused) {
                activateFilter();
                return true;
            }
            // In a toolbar's overflow the top-level control is a drop-down, which Mono's menu
            // shortcut check casts to Form and throws on; shortcuts are skipped there.
            return TopLevelControl is Form && base.ProcessCmdKey(ref msg, keyData);
        }

        private void FilterView_Resize(object sender, EventArgs e) {
            // Keeps the cancel button 4 pixels from the right edge: 213 - (16 + 4) = 193, which
            // matches the designer location.
            this.cancelBttn.Left = this.ClientSize.Width - (this.cancelBttn.Width + 4);
        }
    }
}
