/*
 * Edits the zone group table through a list box whose items are ZoneGroupInfo records read from
 * the database. Add, update and delete each validate, write through DB, then call groupsChanged,
 * which reloads the list with the affected group selected and announces the change to other views.
 * The selection handler is the single place that copies the selected group into the name box and
 * colour button and enables Update and Delete. The colour button's BackColor holds the colour
 * being edited, and it is saved as an ARGB integer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Lists the zone groups and adds, renames, recolours and deletes them. Every change is saved
    /// at once and broadcast as DBTable.ZoneGroups.
    /// </summary>
    public partial class EditZoneGroupsForm : Form
    {
        public EditZoneGroupsForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        /// <summary>
        /// Null when nothing is selected, because the "as" cast yields null for a missing item.
        /// </summary>
        private ZoneGroupInfo selectedGroup
        {
            get { return groupListBox.SelectedItem as ZoneGroupInfo; }
        }

        /// <summary>
        /// Trimmed, so a name of only spaces counts as empty and surrounding spaces are never
        /// stored.
        /// </summary>
        private string groupName
        {
            get { return nameEdit.Text.Trim(); }
        }

        private void EditZoneGroupsForm_Load(object sender, EventArgs e)
        {
            // Passing -1 loads the list with no group chosen, leaving Update and Delete disabled.
            loadGroups(-1);
        }

        private void groupListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the name box keeps its text, so it can be used as the starting
            // point for a new group.
            if (selectedGroup != null)
            {
                nameEdit.Text = selectedGroup.name;
                colourBttn.BackColor = selectedGroup.colour;
            }
            updateBttn.Enabled = selectedGroup != null;
            deleteBttn.Enabled = selectedGroup != null;
        }

        private void groupListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is negative when the list has no items, and only the background is drawn.
            if (e.Index < 0)
                return;
            var g = (ZoneGroupInfo)groupListBox.Items[e.Index];
            // The swatch is a square 6 pixels smaller than the row, inset 3 pixels; for a 20-pixel
            // row it is 14 by 14 at left+3, and the text starts at left+22.
            int h = e.Bounds.Height - 6;
            using (SolidBrush b = new SolidBrush(g.colour))
                e.Graphics.FillRectangle(b, e.Bounds.Left + 3, e.Bounds.Top + 3, h, h);
            Brush tbrush = (e.State & DrawItemState.Selected) != 0 ? SystemBrushes.HighlightText : SystemBrushes.WindowText;
            e.Graphics.DrawString(g.name, e.Font, tbrush, e.Bounds.Left + h + 8, e.Bounds.Top + 1);
            e.DrawFocusRectangle();
        }

        private void colourBttn_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current colour, and Cancel leaves the button unchanged.
            colorDialog.Color = colourBttn.BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
                colourBttn.BackColor = colorDialog.Color;
        }

        private void addBttn_Click(object sender, EventArgs e)
        {
            if (!nameIsValid(null))
                return;
            long id;
            // The id of -1 marks the record as new; the id the database assigns comes back in id
            // and is used to select the new row.
            if (!DB.addZoneGroup(new ZoneGroupInfo(groupName, -1, colourBttn.BackColor.ToArgb()), out id))
            {
                DialogHelpers.DBErrorDialogWithDetail(Resources.err_ZoneGroupCouldNotBeAdded);
                return;
            }
            groupsChanged(id);
        }

        private void updateBttn_Click(object sender, EventArgs e)
        {
            ZoneGroupInfo g = selectedGroup;
            // Passing the current name means keeping an unchanged name skips the duplicate check,
            // which would otherwise find the group itself.
            if (g == null || !nameIsValid(g.name))
                return;
            if (!DB.updateZoneGroup(new ZoneGroupInfo(groupName, g.id, colourBttn.BackColor.ToArgb())))
            {
                DialogHelpers.DBErrorDialogWithDetail(Resources.err_ZoneGroupCouldNotBeUpdated);
                return;
            }
            groupsChanged(g.id);
        }

        private void deleteBttn_Click(object sender, EventArgs e)
        {
            ZoneGroupInfo g = selectedGroup;
            if (g == null)
                return;
            string example;
            // Checked before asking, so the user is never asked to confirm a refused delete.
            if (DB.isZoneGroupInUse(g, out example))
            {
                Dialogs.error(Resources.err_ZoneGroupInUse, example);
                return;
            }
            if (!Dialogs.confirm(Resources.dlg_ConfirmDeleteZoneGroup, g.name))
                return;
            if (!DB.deleteZoneGroup(g))
            {
                DialogHelpers.DBErrorDialogWithDetail(Resources.err_ZoneGroupCouldNotBeDeleted);
                return;
            }
            // Cleared here because the reload selects nothing, and the selection handler does not
            // clear the box in that case.
            nameEdit.Text = "";
            groupsChanged(-1);
        }

        /// <summary>
        /// An empty name is refused, and so is a name another group already has; originalName is
        /// the name being edited, or null when adding.
        /// </summary>
        private bool nameIsValid(string originalName)
        {
            if (groupName == "")
            {
                Dialogs.error(Resources.err_ZoneGroupNameRequired, nameEdit);
                return false;
            }
            // The comparison is ordinal and case-sensitive, so changing only the capitals of the
            // current name still asks the database whether that name exists.
            if (groupName != originalName && DB.zoneGroupNameExists(groupName))
            {
                Dialogs.error(Resources.err_ZoneGroupNameAlreadyExists, nameEdit);
                return false;
            }
            return true;
        }

        private void groupsChanged(long selectId)
        {
            // The list is reloaded before the broadcast, so this form already shows the stored
            // data when other views react.
            loadGroups(selectId);
            NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.ZoneGroups);
        }

        private void loadGroups(long selectId)
        {
            groupListBox.BeginUpdate();
            try
            {
                // Rows are read in name order, and the row whose id equals selectId is selected
                // while the list is filled.
                groupListBox.Items.Clear();
                using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                    foreach (zonegroup g in db.zonegroups.OrderBy(r => r.groupname))
                    {
                        int n = groupListBox.Items.Add(new ZoneGroupInfo(g.groupname, g.id, g.colour));
                        if (g.id == selectId)
                            groupListBox.SelectedIndex = n;
                    }
                }
            }
            finally
            {
                groupListBox.EndUpdate();
            }
            // Called directly so the fields and buttons match the new selection, including when no
            // row was selected.
            groupListBox_SelectedIndexChanged(groupListBox, EventArgs.Empty);
        }
    }
}
