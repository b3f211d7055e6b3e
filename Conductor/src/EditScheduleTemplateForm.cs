/*
 * Shows a modal dialog that collects a day template's trimmed name and its colour, which the
 * caller reads from templateName and templateColour after the dialog closes. add, edit and
 * duplicate each set the caption and starting values, then block in ShowDialog. The colour is held
 * only as the colour button's background. OK closes the dialog only when the name is non-empty and
 * passes the database existence check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Asks for the name and colour of a day template. The caller stores the result.
    /// </summary>
    public partial class EditScheduleTemplateForm : Form
    {
        /// <summary>
        /// Set by edit only, so after add or duplicate the OK handler checks every name against the
        /// database.
        /// </summary>
        private bool editing;
        /// <summary>
        /// Name the template had when edit opened it, used to skip the existence check when the
        /// name is kept.
        /// </summary>
        private string originalName;

        public EditScheduleTemplateForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        public string templateName
        {
            // Trimmed, so a name of only spaces becomes "" and is rejected by the OK handler.
            get { return nameEdit.Text.Trim(); }
        }

        /// <summary>
        /// The colour button shows the chosen colour as its background.
        /// </summary>
        public Color templateColour
        {
            get { return colourBttn.BackColor; }
        }

        public DialogResult add(IWin32Window owner)
        {
            Text = Resources.cap_AddScheduleTemplate;
            // The designer gives the button no background colour, so add sets one and
            // templateColour has a value even if the picker is never opened.
            colourBttn.BackColor = Color.LightSteelBlue;
            return ShowDialog(owner);
        }

        public DialogResult edit(IWin32Window owner, long templateId, string name, Color colour)
        {
            editing = true;
            originalName = name;
            Text = Resources.cap_EditScheduleTemplate;
            nameEdit.Text = name;
            colourBttn.BackColor = colour;
            return ShowDialog(owner);
        }

        /// <summary>
        /// The copy starts with the original's name, which must be changed before OK is accepted.
        /// </summary>
        public DialogResult duplicate(IWin32Window owner, long templateId, string name, Color colour)
        {
            Text = Resources.cap_DuplicateScheduleTemplate;
            nameEdit.Text = name;
            colourBttn.BackColor = colour;
            return ShowDialog(owner);
        }

        private void colourBttn_Click(object sender, EventArgs e)
        {
            // Seeding the picker with the current colour makes it open on that colour; cancelling
            // the picker leaves the button unchanged.
            colorDialog.Color = colourBttn.BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                colourBttn.BackColor = colorDialog.Color;
            }
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (templateName == "")
            {
                Dialogs.error(Resources.err_ScheduleTemplateNameRequired, nameEdit);
                return;
            }
            // When editing "Weekday" and keeping "Weekday", the check is skipped because it would
            // find the template's own record; renaming it to a name that exists fails.
            if ((!editing || templateName != originalName) && DB.scheduleTemplateExists(templateName))
            {
                Dialogs.error(Resources.err_ScheduleTemplateAlreadyExists, nameEdit);
                return;
            }
            // Setting DialogResult closes the modal dialog; the early returns above keep it open.
            DialogResult = DialogResult.OK;
        }
    }
}
