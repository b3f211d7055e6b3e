/*
 * Edits one zone in a modal dialog: its name, description, group and the devices linked to it. The
 * caller calls add or edit, which fill the fields and then call ShowDialog, and reads the results
 * back through the public properties once the dialog closes. Device rows live in one bound list,
 * data, which setGridData, addDevices and deleteSelectedDevice change and devices copies out. Zone
 * groups are loaded into an owner-drawn combo, and they are reloaded after the group editor
 * closes. Zones, groups and devices are read from the database through DB and
 * conductorDataContext.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Solmevo.Utility;

namespace Conductor
{
    public partial class EditZoneForm : Form
    {
        /// <summary>
        /// One grid row. The col_Name and col_Location properties match the designer columns'
        /// DataPropertyName values, which is how the grid gets its text; id is a plain field and is
        /// not bound to any column.
        /// </summary>
        public class DeviceGridData {
            public long id;
            public string col_Name { get; set; }
            public string col_Location { get; set; }

            public DeviceGridData(long id, string name, string location) {
                this.id = id;
                col_Name = name;
                col_Location = location;
            }
        }
        
        /// <summary>
        /// Set by edit before ShowDialog, because the Load handler runs inside ShowDialog and reads
        /// editing and currentZoneId to decide whether to load devices.
        /// </summary>
        private bool editing;
        private string originalName = "";
        private long currentZoneId = -1;

        #region UI Customisations
        // ------------------------------
        // Data grid column customisations
        // ------------------------------
        private const string colName = "col_Name";
        private const string colLocation = "col_Location";

        /// <summary>
        /// The keys must equal the designer column Names. Location is the filling column, so it
        /// takes the space left after the 150-pixel Name column.
        /// </summary>
        private CDataGridView.DataGridColumnWidths columnWidths = new CDataGridView.DataGridColumnWidths() {
            { colName, new CDataGridView.DataGridColumnSizeInfo() { width = 150, fill = false, fillProportion = 100 } },
            { colLocation, new CDataGridView.DataGridColumnSizeInfo() { width = 150, fill = true, fillProportion = 100 } },
        };
        #endregion

        /// <summary>
        /// The grid's DataSource, so adding to or removing from this list updates the visible rows.
        /// </summary>
        private SortableBindingList<DeviceGridData> data = new SortableBindingList<DeviceGridData>();


        /// <summary>
        /// Trimmed on read, so an entry of only spaces reads as "", which okBttn_Click rejects.
        /// </summary>
        public string zoneName {
            get { return nameEdit.Text.Trim(); }
            set { nameEdit.Text = value;  }
        }

        public string zoneDescription {
            get { return descEdit.Text.Trim(); }
            set { descEdit.Text = value; }
        }

        /// <summary>
        /// Gives -1 both when nothing is selected and for the "(No Group)" entry, whose id is -1.
        /// </summary>
        public long zoneGroupId {
            get {
                if (groupCombo.SelectedItem != null) 
                    return ((ZoneGroupInfo)(groupCombo.SelectedItem)).id;
                return -1;
            }
        }

        public Color zoneGroupColour {
            get {
                if (groupCombo.SelectedItem != null) 
                    return ((ZoneGroupInfo)(groupCombo.SelectedItem)).colour;
                else 
                    return Color.Transparent;
            }
        }

        /// <summary>
        /// Read in the Shown handler, so it must be set before add or edit is called.
        /// </summary>
        public bool showDeviceEditor { get; set; }
        /// <summary>
        /// Set to true after any add or delete action, even one that leaves the list as it was.
        /// </summary>
        public bool changedDevices { get; set; }

        /// <summary>
        /// Builds a new list of id and name pairs from the current rows on each read.
        /// </summary>
        public List<RecordData> devices {
            get {
                var result = new List<RecordData>();
                foreach (var row in data) result.Add(new RecordData(row.id, row.col_Name));
                return result;
            }
        }

        public EditZoneForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);

            // set up the devices grid
            devicesGrid.AutoGenerateColumns = false;
            // AutoGenerateColumns is false, so only the two designer columns show and id does not
            // appear as a column.
            devicesGrid.setDefaultColumnWidths(columnWidths);
            devicesGrid.DataSource = data;

            changedDevices = false;
            showDeviceEditor = true;
        }

        public DialogResult add(IWin32Window parent)
        {
            this.Text = Properties.Resources.cap_AddZone;
            pictureBox.Image = Properties.Resources.add_zone;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            // With nothing selected yet and -1 passed, loadGroups selects "(No Group)". Since
            // editing stays false, the device grid starts empty.
            loadGroups(-1);
            return ShowDialog(parent);

        }

        /// <summary>
        /// Fills the fields from the caller's values, then shows the dialog. The groupId is applied
        /// through loadGroups, because the combo is empty until that call.
        /// </summary>
        public DialogResult edit(IWin32Window parent, long zId, string zoneName, string zoneDesc, long groupId)
        {
            editing = true;
            currentZoneId = zId;
            originalName = zoneName;
            nameEdit.Text = zoneName;
            descEdit.Text = zoneDesc;
  
            loadGroups(groupId);
  
            return ShowDialog(parent);
        }

        private void EditZoneForm_Load(object sender, EventArgs e)
        {
            if (editing) 
            {
                loadDeviceList();
                // Enables the remove button only if a row ended up selected after the load.
                updateToolbarStates();
            }
        }

        private void EditZoneForm_Shown(object sender, EventArgs e) {
            if (!showDeviceEditor) {
                devicesLabel.Hide();
                devicesPanel.Hide();
                // Takes the hidden parts' height off the dialog. At the designer sizes this is 456
                // - (186 + 13) = 257.
                int newHeight = ClientSize.Height - (devicesPanel.Height + devicesLabel.Height);
                ClientSize = new Size(ClientSize.Width, newHeight);
            }

        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            // validate inputs
            if (zoneName == "") {
                Dialogs.error(Properties.Resources.err_ZoneNameRequired, nameEdit);
                return;
            }

            // The name is checked only after it is known to be non-empty. When editing "Hall" and
            // keeping the name "Hall", the check passes. Renaming it to an existing "Lobby" is
            // rejected, because the name no longer equals originalName.
            if (DB.zoneExists(zoneName)) 
            {
                // ignore if we're editing and the zone hasn't changed name
                if (!editing || (editing && zoneName != originalName)) {
                    Dialogs.error(Properties.Resources.err_ZoneNameAlreadyExists, nameEdit);
                    return;
                }
            }

            // Setting DialogResult closes the modal form. The invalid paths return before this
            // line, so they leave the dialog open.
            DialogResult = DialogResult.OK;
        }

        private void editGroupsBttn_Click(object sender, EventArgs e)
        {
            editGroups();
        }

        private void addDeviceBttn_Click(object sender, EventArgs e)
        {
            addDevices();
        }

        private void deleteDeviceBttn_Click(object sender, EventArgs e)
        {
            deleteSelectedDevice();
        }

        private void devicesGrid_SelectionChanged(object sender, EventArgs e)
        {
            updateToolbarStates();
        }

        private void devicesGrid_InsertKeyDown(object sender, EventArgs e)
        {
            addDevices();
        }

        private void devicesGrid_DeleteKeyDown(object sender, EventArgs e)
        {
            deleteSelectedDevice();
        }


        // --------------------------------------------------------------
        // Groups
        // --------------------------------------------------------------

        // reload the list of groups in the editor
        private void loadGroups(long selectedId)
        {
            groupCombo.BeginUpdate();
            try
            {
                // The item selected now wins over selectedId. That way a reload after the group
                // editor keeps the user's choice, as long as that group is still listed.
                long id = -1;
                if (groupCombo.SelectedItem != null) {
                    id = ((ZoneGroupInfo)(groupCombo.SelectedItem)).id;
                }
                else if (selectedId > -1) {
                    id = selectedId;
                }

                groupCombo.Items.Clear();

                int idx = groupCombo.Items.Add(new ZoneGroupInfo("(No Group)", -1, Color.Transparent.ToArgb()));
                // Ids below 1 select the "(No Group)" entry. If a later group matches the id, its
                // selection replaces this one.
                if (id < 1) groupCombo.SelectedIndex = idx;

                using (conductorDataContext dctx = new conductorDataContext(DB.connectionString))
                {
                    // Groups are listed by name, after the fixed "(No Group)" entry.
                    var q0 = from g in dctx.zonegroups orderby g.groupname select g;
                    foreach (var g in q0)
                    {
                        idx = groupCombo.Items.Add(new ZoneGroupInfo(g.groupname, g.id, g.colour));
                        if (g.id == id) groupCombo.SelectedIndex = idx;
                    }
                }
            }
            finally
            {
                groupCombo.EndUpdate();
            }
        }

        private void editGroups()
        {
            using (EditZoneGroupsForm sgeDlg = new EditZoneGroupsForm())
            {
                sgeDlg.ShowDialog(this);

                // Runs before the reload: if the chosen group was deleted, the selection is
                // cleared. loadGroups(-1) then finds no id and falls back to "(No Group)".
                validateZoneGroup();
                
            }
            loadGroups(-1);

        }

        // handle drawing the colour for the zone groups
        private void groupCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Paints the normal or highlighted background first, so the swatch and text are drawn
            // on top of it.
            e.DrawBackground();

            if (e.Index > -1)
            {
                ZoneGroupInfo z = (ZoneGroupInfo)(groupCombo.Items[e.Index]);

                // draw the colour sample if necessary
                if (z.id > 0 && AppOptions.showZoneGroupColours)
                {
                    // The swatch is sized from the item height. For a 16-pixel item, sq is 10 and
                    // the swatch is 22 by 10, running from 26 to 4 pixels left of the right edge.
                    int sq = e.Bounds.Height - 6;

                    // The Graphics is shared with the rest of the item painting, so the smoothing
                    // mode is put back after the swatch.
                    SmoothingMode saveSm = e.Graphics.SmoothingMode;
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                    using (SolidBrush b = new SolidBrush(z.colour))
                    {
                        e.Graphics.FillRoundRect(b, e.Bounds.Left + e.Bounds.Width - sq - 16 /* reserve space for the dropdown button */, e.Bounds.Top + 2, sq + 12, sq, 2);
                    }
                    e.Graphics.SmoothingMode = saveSm;
                }

                // draw the group name
                Brush brush;
                // Picks the text colour to match the background drawn by DrawBackground for the
                // selected or normal state.
                if ((e.State & DrawItemState.Selected) != 0) {
                    brush = SystemBrushes.HighlightText;
                } else {
                    brush = SystemBrushes.WindowText;
                }

                e.Graphics.DrawString(z.name, groupCombo.Font, brush, e.Bounds);
            }
        }

        private DeviceGridData makeGridDataItem(device z) {
            return new DeviceGridData(z.id, z.devicename, z.location);
        }

        private void loadDeviceList() {

            using (conductorDataContext dctx = new conductorDataContext(DB.connectionString))
            {

                var deviceList = new List<DeviceGridData>();
                // Single expects exactly one zone with currentZoneId and throws otherwise.
                var q = from n in dctx.zones where n.id == currentZoneId select n;
                var zone = q.Single<zone>();

                if (zone == null) return;
                // add all devices in the zone
                foreach (var link in zone.zonelinks) {
                    DeviceGridData z = makeGridDataItem(link.device);
                    deviceList.Add(z);
                }

                setGridData(deviceList);
            }
        }

        private void setGridData(IEnumerable<DeviceGridData> q) {
            // remember which item is currently highlighted
            long selectedId;
            // The selected item is looked up in data by its row index, and its id is kept so the
            // same item can be selected again after the list is rebuilt.
            if (devicesGrid.SelectedRows.Count > 0) {
                selectedId = data[devicesGrid.SelectedRows[0].Index].id;
            } else {
                selectedId = -1;
            }

            // remember the grid sorting order
            ListSortDirection sortDir;
            if (devicesGrid.SortOrder == SortOrder.Descending) {
                sortDir = ListSortDirection.Descending;
            } else {
                sortDir = ListSortDirection.Ascending;
            }

            // remember the sorted column
            DataGridViewColumn sortColumn;
            // With no sorted column, the first column (Name) is used. Together with the default
            // direction, a first load sorts by name, ascending.
            if (devicesGrid.SortedColumn == null) {
                sortColumn = devicesGrid.Columns[0];
            } else {
                sortColumn = devicesGrid.SortedColumn;
            }

            // setup the dataset
            data.Clear();
            // The old rows are cleared and the new ones added one at a time, so the bound grid
            // reflects the new list before it is sorted again.
            foreach (var z in q) {
                data.Add(z);
            }

            // restore the grid sorting
            devicesGrid.Sort(sortColumn, sortDir);

            // restore the selection
            selectGridItem(selectedId);
        }
        

        /// <summary>
        /// When id is negative, the first item is selected. On an empty list, nothing is selected.
        /// </summary>
        private void selectGridItem(long id) {
            devicesGrid.ClearSelection();

            // no previous selection: fall back to the first item
            if (id < 0) {
                if (data.Count > 0) {
                    id = data[0].id;
                } else {
                    return;
                }
            }

            for (int i = 0; i < data.Count; i++) {
                if (data[i].id == id) {
                    devicesGrid.Rows[i].Selected = true;
                    // The first cell is selected as well as the row, so the grid has a selected
                    // cell in that row.
                    devicesGrid.Rows[i].Cells[0].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// The remove button is on only while at least one row is selected.
        /// </summary>
        private void updateToolbarStates() {
            int rowCount = devicesGrid.SelectedRows.Count;
            deleteDeviceBttn.Enabled = rowCount > 0;
        }


        private void addDevices() 
        {
            // Limits the selector to its Devices view.
            HashSet<ZoneSelectorForm.Views> views = new HashSet<ZoneSelectorForm.Views>();
            views.Add(ZoneSelectorForm.Views.Devices);
            using (ZoneSelectorForm f = new ZoneSelectorForm(views))
            {
                // if it worked appropriately, add to the dataset (dupes should be automatically avoided)
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (SelectionItem si in f.selectionList)
                    {
                        // find the device on the grid
                        try 
                        {
                            // This line is used only to find out whether the id is already shown.
                            // If no row matches, Single throws and the catch adds the device. For
                            // example, with ids 4 and 7 in the grid and 7 and 9 chosen, only 9 is
                            // added.
                            DeviceGridData d = data.Single(q => q.id == si.id);
                        } 
                        catch 
                        {
                            // MUST be not found
                            device zd = DB.deviceWithId(si.id);
                            // An id with no matching device record is skipped.
                            if (zd != null) {
                                data.Add(new DeviceGridData(zd.id, zd.devicename, zd.location));
                            }
                        }
                    }

                    changedDevices = true;
                    updateToolbarStates();
                }
            }

        }

        /// <summary>
        /// Returns without setting changedDevices when no row is selected.
        /// </summary>
        private void deleteSelectedDevice() {
            if (devicesGrid.SelectedRows.Count < 1) return;

            // The item to remove is taken from data at each selected row's index.
            foreach(DataGridViewRow row in devicesGrid.SelectedRows) {
                var z = data[row.Index];
                data.Remove(z);
            }

            changedDevices = true;
        }


        // check if the selected zone group exists and fallback to no group if it can't be seen
        private void validateZoneGroup() {
            // Setting SelectedIndex to -1 clears the selection, which lets loadGroups fall back to
            // the selectedId it is given or to "(No Group)".
            if (groupCombo.SelectedItem != null && (!DB.zoneGroupExists(((ZoneGroupInfo)(groupCombo.SelectedItem)).id))) {
                groupCombo.SelectedIndex = -1;
            }
        }
    }
}
