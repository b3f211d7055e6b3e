/*
 * A modal options dialog that copies application settings from the static AppOptions store into
 * its controls when it loads, and writes them back with AppOptions.save() when OK is accepted. It
 * edits several display flags, the interface zoom level, and two ordered lists of speaking
 * devices: intercom devices and P.A. devices. Each list entry is refreshed from the database by
 * id, and entries that fail the lookup are shown as red placeholders. The add, remove, reorder and
 * PC-mic actions all work directly on the list box items. updateDeviceControlStates is re-run
 * after selection or content changes so the buttons match the current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Conductor
{
    public class OptionsForm : Form
    {
        /// <summary>
        /// Zoom level captured at construction, so the OK handler can tell whether the user changed
        /// it and show a notice.
        /// </summary>
        private readonly int originalZoomLevel;
        private IContainer components;
        private Button okBttn;
        private Button cancelBttn;
        private TabControl tabs;
        private TabPage generalPage;
        private CheckBox zoneGroupColoursCheck;
        private CheckBox attrColoursCheck;
        private PictureBox pictureBox;
        private TabPage devicesPage;
        private Label label1;
        private Button downDeviceBttn;
        private Button upDeviceBttn;
        private Button deleteDeviceBttn;
        private Button addDeviceBttn;
        private ListBox deviceListBox;
        private ToolTip toolTips;
        private Button setMicBttn;
        private CheckBox disconnectDlgCheck;
        private FolderBrowserDialog folderBrowserDialog;
        private Label label4;
        private ComboBox zoomLevelCombo;
        private TabPage paTab;
        private Button usePCMicPABttn;
        private Button movePADownBttn;
        private Button movePAUpBttn;
        private Button removePABttn;
        private Button addPABttn;
        private ListBox paListBox;
        private Label label5;
        private CheckBox showAttributesCheck;

        /// <summary>
        /// The theme font is applied after InitializeComponent because the controls must already
        /// exist to receive it.
        /// </summary>
        public OptionsForm()
        {
            this.InitializeComponent();
            Solmevo.Utility.AppTheme.SetThemeFont(this);

            originalZoomLevel = AppOptions.zoomLevel;
        }

        /// <summary>
        /// Index 1 is the "Intercom Devices" tab, because InitializeComponent adds the pages in the
        /// order General, Intercom Devices, P.A. Devices; reordering the pages would break this.
        /// </summary>
        public void changeToITCDevicePage()
        {
            this.tabs.SelectedIndex = 1;
        }

        /// <summary>
        /// The order matters: loadSettings fills both lists and restores selection first, so the
        /// button states computed next reflect the loaded items.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            loadSettings();
            updateDeviceControlStates();
        }

        /// <summary>
        /// OK handler: the dialog closes only through the DialogResult assignment at the end,
        /// because okBttn itself has no DialogResult set.
        /// </summary>
        private void okBttn_Click(object sender, EventArgs e)
        {
            string message;
            // Temporary lists are built in on-screen order, including any invalid placeholders, so
            // the database check sees exactly what would be saved.
            var intercomDevices = new AppOptions.SpeakingDeviceList();
            foreach (var device in deviceListBox.Items)
            {
                intercomDevices.Add(device as AppOptions.SpeakingDevice);
            }

            var paDevices = new AppOptions.SpeakingDeviceList();
            foreach (var device in paListBox.Items)
            {
                paDevices.Add(device as AppOptions.SpeakingDevice);
            }

            if (!DB.areIntercomDevicesOK(intercomDevices, paDevices, out message))
            {
                // If the check reports problems and the user declines the confirmation, the
                // handler returns before touching AppOptions, and the dialog stays open.
                if (!Solmevo.Utility.Dialogs.confirm(Conductor.Properties.Resources.err_IntercomDevicesHaveErrorsOptionsDlg))
                {
                    return;
                }
            }

            AppOptions.showAttributes = showAttributesCheck.Checked;
            AppOptions.showAttributeColours = attrColoursCheck.Checked;
            AppOptions.showZoneGroupColours = zoneGroupColoursCheck.Checked;
            // The stored lists are cleared and refilled from the list boxes below, so the saved
            // order is the displayed order and placeholders are saved with their original id and
            // PC-mic flag.
            AppOptions.intercomDevices.Clear();
            AppOptions.paDevices.Clear();
            AppOptions.showDisconnectNotice = disconnectDlgCheck.Checked;
            // Combo index 0..2 maps to zoom level 1..3; for example "Larger" at index 1 saves
            // level 2, and loadSettings applies the reverse mapping.
            AppOptions.zoomLevel = zoomLevelCombo.SelectedIndex + 1;

            // Compares against the value captured in the constructor, so switching the zoom away
            // and back to the same level before pressing OK gives no notice.
            if (originalZoomLevel != AppOptions.zoomLevel)
            {
                // make the user aware that the zoom level has changed
                Solmevo.Utility.Dialogs.info(Conductor.Properties.Resources.dlg_ZoomLevelChange);
            }

            foreach (var device in deviceListBox.Items)
            {
                AppOptions.intercomDevices.Add(device as AppOptions.SpeakingDevice);
            }

            foreach (var device in paListBox.Items)
            {
                AppOptions.paDevices.Add(device as AppOptions.SpeakingDevice);
            }

            AppOptions.save();
            // Setting DialogResult on a modal form closes it; AppOptions has already been saved at
            // this point.
            this.DialogResult = DialogResult.OK;
        }

        private void addDeviceBttn_Click(object sender, EventArgs e)
        {
            this.addDevice();
        }

        private void deleteDeviceBttn_Click(object sender, EventArgs e)
        {
            this.deleteSelectedDevice();
        }

        private void upDeviceBttn_Click(object sender, EventArgs e)
        {
            this.moveSelectedDeviceUp();
        }

        private void downDeviceBttn_Click(object sender, EventArgs e)
        {
            this.moveSelectedDeviceDown();
        }

        private void deviceListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.updateDeviceControlStates();
        }

        private void deviceListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The helper receives the add and delete actions (null for the middle one), and its
            // result marks the key as consumed. Only keys it leaves unhandled are checked for
            // Alt+Up and Alt+Down reordering.
            e.Handled = Solmevo.Utility.ListViewHelpers.handleEditingKeys(e.KeyCode, () => this.addDevice(), null, () => this.deleteSelectedDevice());
            if (!e.Handled && e.Alt)
            {
                if (e.KeyCode == Keys.Up)
                {
                    this.moveSelectedDeviceUp();
                }
                else if (e.KeyCode == Keys.Down)
                {
                    this.moveSelectedDeviceDown();
                }
            }
        }

        /// <summary>
        /// Every character key press is marked handled, so typed characters do not reach the list
        /// box's own key handling.
        /// </summary>
        private void deviceListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void setMicBttn_Click(object sender, EventArgs e)
        {
            // The selected item is the object loadDeviceList added, either the AppOptions entry
            // itself or a placeholder, so the toggle changes that object directly.
            if (deviceListBox.SelectedItem == null) return;
            (deviceListBox.SelectedItem as AppOptions.SpeakingDevice).usePCMic = !(deviceListBox.SelectedItem as AppOptions.SpeakingDevice).usePCMic;
            // The list is owner-drawn, so it must be repainted for the PC-mic icon to appear or
            // disappear.
            deviceListBox.Invalidate();
            updateDeviceControlStates();
        }

        /// <summary>
        /// Both lists share drawListBoxItem, so any change to the drawing affects the intercom and
        /// P.A. lists alike.
        /// </summary>
        private void deviceListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            drawListBoxItem(sender, e);
        }

        private void addPABttn_Click(object sender, EventArgs e)
        {
            this.addPADevice();
        }

        private void removePABttn_Click(object sender, EventArgs e)
        {
            this.deleteSelectedPADevice();
        }

        private void usePCMicPABttn_Click(object sender, EventArgs e)
        {
            // Same toggle as setMicBttn_Click, applied to the P.A. list's selected device.
            if (paListBox.SelectedItem == null) return;
            (paListBox.SelectedItem as AppOptions.SpeakingDevice).usePCMic = !(paListBox.SelectedItem as AppOptions.SpeakingDevice).usePCMic;
            paListBox.Invalidate();
            updateDeviceControlStates();
        }

        private void movePAUpBttn_Click(object sender, EventArgs e)
        {
            this.moveSelectedPADeviceUp();
        }

        private void movePADownBttn_Click(object sender, EventArgs e)
        {
            this.moveSelectedPADeviceDown();
        }

        private void paListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            drawListBoxItem(sender, e);
        }

        /// <summary>
        /// Same key handling as the intercom list, wired to the P.A. actions.
        /// </summary>
        private void paListBox_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = Solmevo.Utility.ListViewHelpers.handleEditingKeys(e.KeyCode, () => this.addPADevice(), null, () => this.deleteSelectedPADevice());
            if (!e.Handled && e.Alt)
            {
                if (e.KeyCode == Keys.Up)
                {
                    this.moveSelectedPADeviceUp();
                }
                else if (e.KeyCode == Keys.Down)
                {
                    this.moveSelectedPADeviceDown();
                }
            }
        }

        private void paListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void paListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.updateDeviceControlStates();
        }

        /// <summary>
        /// Show Attribute Colours is only editable while Show Attributes is checked; loadSettings
        /// sets the initial enabled state.
        /// </summary>
        private void showAttributesCheck_Click(object sender, EventArgs e)
        {
            attrColoursCheck.Enabled = showAttributesCheck.Checked;
        }

        /// <summary>
        /// Setting SelectedIndex to a value outside 0..2 throws in WinForms, so a stored zoom level
        /// outside 1..3 would fail here.
        /// </summary>
        private void loadSettings()
        {
            showAttributesCheck.Checked = AppOptions.showAttributes;
            attrColoursCheck.Checked = AppOptions.showAttributeColours;
            attrColoursCheck.Enabled = AppOptions.showAttributes;
            zoneGroupColoursCheck.Checked = AppOptions.showZoneGroupColours;
            disconnectDlgCheck.Checked = AppOptions.showDisconnectNotice;
            zoomLevelCombo.SelectedIndex = AppOptions.zoomLevel - 1;

            loadDeviceList();
        }

        /// <summary>
        /// For each stored device, the current name is read from the database by id and written
        /// onto the AppOptions entry. Single throws when no row matches, and the catch also covers
        /// any other failure during the lookup, so any failing entry is replaced on screen by a
        /// placeholder.
        /// </summary>
        private void loadDeviceList()
        {
            using (var db = new conductorDataContext(DB.connectionString))
            {
                // -1 stands for "nothing selected". The id is remembered so the same device can be
                // reselected after the list is cleared and refilled.
                long selectedId = -1;
                if (deviceListBox.SelectedItem != null) selectedId = (deviceListBox.SelectedItem as AppOptions.SpeakingDevice).id;

                deviceListBox.Items.Clear();
                foreach (var sd in AppOptions.intercomDevices)
                {
                    try
                    {
                        // Example: with stored ids 5 and 9 where only 5 exists, id 5 is renamed
                        // from the database and 9 becomes an "invalid device" entry.
                        var device = db.devices.Single(d => d.id == sd.id);
                        sd.name = device.devicename;
                        var index = deviceListBox.Items.Add(sd);
                        if (sd.id == selectedId)
                        {
                            deviceListBox.SelectedIndex = index;
                        }
                    }
                    catch
                    {
                        // Invalid intercom device (it has been deleted from the database) - so create temporary object to display it
                        // in the list and highlight it as being an invalid device
                        var invalidDevice = new AppOptions.SpeakingDevice(sd.id, sd.usePCMic, false);
                        invalidDevice.name = Conductor.Properties.Resources.InvalidDevice;
                        deviceListBox.Items.Add(invalidDevice);
                    }
                }

                selectedId = -1;
                // The P.A. list is reloaded with the same rules, reusing the open data context.
                if (paListBox.SelectedItem != null) selectedId = (paListBox.SelectedItem as AppOptions.SpeakingDevice).id;

                paListBox.Items.Clear();
                foreach (var sd in AppOptions.paDevices)
                {
                    try
                    {
                        var device = db.devices.Single(d => d.id == sd.id);
                        sd.name = device.devicename;
                        int index = paListBox.Items.Add(sd);
                        if (sd.id == selectedId)
                        {
                            paListBox.SelectedIndex = index;
                        }
                    }
                    catch
                    {
                        // Invalid P.A. device (it has been deleted from the database) - so create temporary object to display it
                        // in the list and highlight it as being an invalid device
                        var invalidDevice = new AppOptions.SpeakingDevice(sd.id, sd.usePCMic, false);
                        invalidDevice.name = Conductor.Properties.Resources.InvalidDevice;
                        paListBox.Items.Add(invalidDevice);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the first intercom list item with a matching id, and does nothing if there is
        /// none.
        /// </summary>
        private void selectDevice(long id)
        {
            foreach (var device in deviceListBox.Items)
            {
                if ((device as AppOptions.SpeakingDevice).id == id)
                {
                    deviceListBox.SelectedItem = device;
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the device picker, filtered to master intercoms, and appends each chosen record
        /// with PC mic off.
        /// </summary>
        private void addDevice()
        {
            using (var form = new SelectDeviceForm())
            {
                form.filter = SelectDeviceForm.DeviceInclusionCriteria.masterIntercoms;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (var record in form.selectedDevices)
                    {
                        var device = new AppOptions.SpeakingDevice(record.id, false, true, record.name);
                        // Each candidate is a freshly created object, so whether duplicates are
                        // skipped depends on how SpeakingDevice defines equality.
                        if (!deviceListBox.Items.Contains(device))
                        {
                            deviceListBox.Items.Add(device);
                        }
                    }
                }

                // Runs whether the picker was accepted or cancelled.
                this.updateDeviceControlStates();
            }
        }

        /// <summary>
        /// Removal needs a selection and the user's confirmation.
        /// </summary>
        private void deleteSelectedDevice()
        {
            if (deviceListBox.SelectedItem == null) return;
            if (Solmevo.Utility.Dialogs.confirm(Conductor.Properties.Resources.dlg_ConfirmRemoveIntercomDevice))
            {
                deviceListBox.Items.Remove(deviceListBox.SelectedItem);
            }
        }

        private void moveSelectedDeviceUp()
        {
            if (deviceListBox.SelectedItem == null) return;
            // Index 0 is already at the top, so there is nothing to move.
            if (deviceListBox.SelectedIndex < 1) return;

            int index = deviceListBox.SelectedIndex;
            object device = deviceListBox.SelectedItem;
            // Removing the item clears the selection, so it is set again on the new position.
            // Example: index 2 is removed, reinserted at 1, and index 1 becomes selected.
            deviceListBox.Items.RemoveAt(index);
            deviceListBox.Items.Insert(index - 1, device);
            deviceListBox.SelectedIndex = index - 1;
        }

        private void moveSelectedDeviceDown()
        {
            if (deviceListBox.SelectedItem == null) return;
            // Example: with 4 items, index 3 is last (3 >= 3), so the method returns.
            if (deviceListBox.SelectedIndex >= deviceListBox.Items.Count - 1) return;

            int index = deviceListBox.SelectedIndex;
            object device = deviceListBox.SelectedItem;
            deviceListBox.Items.RemoveAt(index);
            deviceListBox.Items.Insert(index + 1, device);
            deviceListBox.SelectedIndex = index + 1;
        }

        /// <summary>
        /// Unlike addDevice, the picker here uses the masters filter; otherwise the duplicate
        /// handling and defaults are the same.
        /// </summary>
        private void addPADevice()
        {
            using (var form = new SelectDeviceForm())
            {
                form.filter = SelectDeviceForm.DeviceInclusionCriteria.masters;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (var record in form.selectedDevices)
                    {
                        var device = new AppOptions.SpeakingDevice(record.id, false, true, record.name);
                        if (!paListBox.Items.Contains(device))
                        {
                            paListBox.Items.Add(device);
                        }
                    }
                }

                this.updateDeviceControlStates();
            }
        }

        /// <summary>
        /// Same confirm-then-remove flow as deleteSelectedDevice, applied to the P.A. list.
        /// </summary>
        private void deleteSelectedPADevice()
        {
            if (paListBox.SelectedItem == null) return;
            if (Solmevo.Utility.Dialogs.confirm(Conductor.Properties.Resources.dlg_ConfirmRemoveIntercomDevice))
            {
                paListBox.Items.Remove(paListBox.SelectedItem);
            }
        }

        /// <summary>
        /// Same reorder logic as moveSelectedDeviceUp, applied to the P.A. list.
        /// </summary>
        private void moveSelectedPADeviceUp()
        {
            if (paListBox.SelectedItem == null) return;
            if (paListBox.SelectedIndex < 1) return;

            int index = paListBox.SelectedIndex;
            object device = paListBox.SelectedItem;
            paListBox.Items.RemoveAt(index);
            paListBox.Items.Insert(index - 1, device);
            paListBox.SelectedIndex = index - 1;
        }

        /// <summary>
        /// Same reorder logic as moveSelectedDeviceDown, applied to the P.A. list.
        /// </summary>
        private void moveSelectedPADeviceDown()
        {
            if (paListBox.SelectedItem == null) return;
            if (paListBox.SelectedIndex >= paListBox.Items.Count - 1) return;

            int index = paListBox.SelectedIndex;
            object device = paListBox.SelectedItem;
            paListBox.Items.RemoveAt(index);
            paListBox.Items.Insert(index + 1, device);
            paListBox.SelectedIndex = index + 1;
        }

        /// <summary>
        /// Remove and PC mic need a selection, Up needs a selection below the first row, and Down
        /// needs a selection above the last row. Example: with 3 items and index 2 selected, Up is
        /// enabled and Down is disabled.
        /// </summary>
        private void updateDeviceControlStates()
        {
            deleteDeviceBttn.Enabled = deviceListBox.SelectedIndex > -1;
            upDeviceBttn.Enabled = deviceListBox.SelectedIndex > 0;
            downDeviceBttn.Enabled = deviceListBox.SelectedIndex > -1 && deviceListBox.SelectedIndex < deviceListBox.Items.Count - 1;
            setMicBttn.Enabled = deviceListBox.SelectedIndex > -1;

            removePABttn.Enabled = paListBox.SelectedIndex > -1;
            movePAUpBttn.Enabled = paListBox.SelectedIndex > 0;
            movePADownBttn.Enabled = paListBox.SelectedIndex > -1 && paListBox.SelectedIndex < paListBox.Items.Count - 1;
            usePCMicPABttn.Enabled = paListBox.SelectedIndex > -1;
        }

        /// <summary>
        /// Owner-draw routine for both device lists. It always draws the background, then draws the
        /// text, the PC-mic icon and the focus rectangle only for a real item; e.Index is -1 when
        /// there is no item to draw.
        /// </summary>
        private static void drawListBoxItem(object sender, DrawItemEventArgs e)
        {
            bool drawingInvalidItem = false;
            var lb = sender as ListBox;

            e.DrawBackground();

            if (e.Index > -1)
            {
                var device = (AppOptions.SpeakingDevice)lb.Items[e.Index];
                Brush brush;

                // Valid items use the system text colours, switching to the highlight text colour
                // while selected. Invalid placeholders are always red, even when selected.
                if (device.isValid)
                {
                    if ((e.State & DrawItemState.Selected) != 0)
                        brush = SystemBrushes.HighlightText;
                    else
                        brush = SystemBrushes.WindowText;

                }
                else
                {
                    // A new brush is created for each paint and disposed at the end. The flag
                    // ensures the shared SystemBrushes are never disposed.
                    brush = new SolidBrush(Color.Red);
                    drawingInvalidItem = true;
                }

                using (var sf = new StringFormat())
                {
                    // Centres the text vertically within the 18-pixel item height set in
                    // InitializeComponent.
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(device.ToString(), lb.Font, brush, e.Bounds, sf);
                }

                if (device.usePCMic)
                {
                    // Places the icon 18 pixels in from the item's right edge, level with the top
                    // of the item.
                    e.Graphics.DrawImage(Properties.Resources.PcMic, new Point(e.Bounds.Width - 18, (int)e.Bounds.Top));
                }

                if ((e.State & DrawItemState.Focus) != 0)
                {
                    ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
                }

                if (drawingInvalidItem)
                {
                    brush.Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes the component container, which owns the tooltip created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The tab order of pages, the three zoom entries matching the index+1
        /// mapping, and okBttn having no DialogResult are all relied on by the code above.
        /// cancelBttn closes the dialog with Cancel without saving to AppOptions.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            okBttn = new System.Windows.Forms.Button();
            cancelBttn = new System.Windows.Forms.Button();
            tabs = new System.Windows.Forms.TabControl();
            generalPage = new System.Windows.Forms.TabPage();
            showAttributesCheck = new System.Windows.Forms.CheckBox();
            zoomLevelCombo = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            disconnectDlgCheck = new System.Windows.Forms.CheckBox();
            zoneGroupColoursCheck = new System.Windows.Forms.CheckBox();
            attrColoursCheck = new System.Windows.Forms.CheckBox();
            devicesPage = new System.Windows.Forms.TabPage();
            setMicBttn = new System.Windows.Forms.Button();
            downDeviceBttn = new System.Windows.Forms.Button();
            upDeviceBttn = new System.Windows.Forms.Button();
            deleteDeviceBttn = new System.Windows.Forms.Button();
            addDeviceBttn = new System.Windows.Forms.Button();
            deviceListBox = new System.Windows.Forms.ListBox();
            label1 = new System.Windows.Forms.Label();
            paTab = new System.Windows.Forms.TabPage();
            usePCMicPABttn = new System.Windows.Forms.Button();
            movePADownBttn = new System.Windows.Forms.Button();
            movePAUpBttn = new System.Windows.Forms.Button();
            removePABttn = new System.Windows.Forms.Button();
            addPABttn = new System.Windows.Forms.Button();
            paListBox = new System.Windows.Forms.ListBox();
            label5 = new System.Windows.Forms.Label();
            pictureBox = new System.Windows.Forms.PictureBox();
            toolTips = new System.Windows.Forms.ToolTip(components);
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            tabs.SuspendLayout();
            generalPage.SuspendLayout();
            devicesPage.SuspendLayout();
            paTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox)).BeginInit();
            SuspendLayout();
            // 
            // okBttn
            // 
            okBttn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            okBttn.Location = new System.Drawing.Point(261, 264);
            okBttn.Name = "okBttn";
            okBttn.Size = new System.Drawing.Size(75, 23);
            okBttn.TabIndex = 1;
            okBttn.Text = "OK";
            okBttn.UseVisualStyleBackColor = true;
            okBttn.Click += new System.EventHandler(okBttn_Click);
            // 
            // cancelBttn
            // 
            cancelBttn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelBttn.Location = new System.Drawing.Point(342, 264);
            cancelBttn.Name = "cancelBttn";
            cancelBttn.Size = new System.Drawing.Size(75, 23);
            cancelBttn.TabIndex = 2;
            cancelBttn.Text = "Cancel";
            cancelBttn.UseVisualStyleBackColor = true;
            // 
            // tabs
            // 
            tabs.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            tabs.Controls.Add(generalPage);
            tabs.Controls.Add(devicesPage);
            tabs.Controls.Add(paTab);
            tabs.Location = new System.Drawing.Point(66, 12);
            tabs.Name = "tabs";
            tabs.SelectedIndex = 0;
            tabs.Size = new System.Drawing.Size(351, 246);
            tabs.TabIndex = 0;
            // 
            // generalPage
            // 
            generalPage.Controls.Add(showAttributesCheck);
            generalPage.Controls.Add(zoomLevelCombo);
            generalPage.Controls.Add(label4);
            generalPage.Controls.Add(disconnectDlgCheck);
            generalPage.Controls.Add(zoneGroupColoursCheck);
            generalPage.Controls.Add(attrColoursCheck);
            generalPage.Location = new System.Drawing.Point(4, 22);
            generalPage.Name = "generalPage";
            generalPage.Padding = new System.Windows.Forms.Padding(3);
            generalPage.Size = new System.Drawing.Size(343, 220);
            generalPage.TabIndex = 0;
            generalPage.Text = "General";
            generalPage.UseVisualStyleBackColor = true;
            // 
            // showAttributesCheck
            // 
            showAttributesCheck.AutoSize = true;
            showAttributesCheck.Location = new System.Drawing.Point(15, 38);
            showAttributesCheck.Name = "showAttributesCheck";
            showAttributesCheck.Size = new System.Drawing.Size(100, 17);
            showAttributesCheck.TabIndex = 9;
            showAttributesCheck.Text = "Show Attributes";
            toolTips.SetToolTip(showAttributesCheck, "If set, the device Attributes features will be available and displayed.");
            showAttributesCheck.UseVisualStyleBackColor = true;
            showAttributesCheck.Click += new System.EventHandler(showAttributesCheck_Click);
            // 
            // zoomLevelCombo
            // 
            zoomLevelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            zoomLevelCombo.FormattingEnabled = true;
            zoomLevelCombo.Items.AddRange(new object[] {
            "Normal",
            "Larger",
            "Largest"});
            zoomLevelCombo.Location = new System.Drawing.Point(90, 136);
            zoomLevelCombo.Name = "zoomLevelCombo";
            zoomLevelCombo.Size = new System.Drawing.Size(121, 21);
            zoomLevelCombo.TabIndex = 8;
            toolTips.SetToolTip(zoomLevelCombo, "Sets the size of various elements on the main\r\nscreen to make it easier to use a touch-screen \r\ninterface.");
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 139);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(72, 13);
            label4.TabIndex = 7;
            label4.Text = "Interface Size";
            // 
            // disconnectDlgCheck
            // 
            disconnectDlgCheck.AutoSize = true;
            disconnectDlgCheck.Location = new System.Drawing.Point(15, 107);
            disconnectDlgCheck.Name = "disconnectDlgCheck";
            disconnectDlgCheck.Size = new System.Drawing.Size(202, 17);
            disconnectDlgCheck.TabIndex = 5;
            disconnectDlgCheck.Text = "Show Server Connection Error Dialog";
            toolTips.SetToolTip(disconnectDlgCheck, "If checked a dialog will be shown when the application cannot\r\nconnect to the server. \r\nIf not checked the server connection state is only shown in the\r\nstatus bar.");
            disconnectDlgCheck.UseVisualStyleBackColor = true;
            // 
            // zoneGroupColoursCheck
            // 
            zoneGroupColoursCheck.AutoSize = true;
            zoneGroupColoursCheck.Location = new System.Drawing.Point(15, 84);
            zoneGroupColoursCheck.Name = "zoneGroupColoursCheck";
            zoneGroupColoursCheck.Size = new System.Drawing.Size(151, 17);
            zoneGroupColoursCheck.TabIndex = 1;
            zoneGroupColoursCheck.Text = "Show Zone Group Colours";
            toolTips.SetToolTip(zoneGroupColoursCheck, "If set, the colours assigned to zone groups will\r\nbe shown next to the zone group name wherever \r\nthey are used within Conductor");
            zoneGroupColoursCheck.UseVisualStyleBackColor = true;
            // 
            // attrColoursCheck
            // 
            attrColoursCheck.AutoSize = true;
            attrColoursCheck.Location = new System.Drawing.Point(33, 61);
            attrColoursCheck.Name = "attrColoursCheck";
            attrColoursCheck.Size = new System.Drawing.Size(133, 17);
            attrColoursCheck.TabIndex = 0;
            attrColoursCheck.Text = "Show Attribute Colours";
            toolTips.SetToolTip(attrColoursCheck, "If set, the colours assigned to attributes will\r\nbe shown next to the attribute name wherever \r\nthey are used within Conductor");
            attrColoursCheck.UseVisualStyleBackColor = true;
            // 
            // devicesPage
            // 
            devicesPage.Controls.Add(setMicBttn);
            devicesPage.Controls.Add(downDeviceBttn);
            devicesPage.Controls.Add(upDeviceBttn);
            devicesPage.Controls.Add(deleteDeviceBttn);
            devicesPage.Controls.Add(addDeviceBttn);
            devicesPage.Controls.Add(deviceListBox);
            devicesPage.Controls.Add(label1);
            devicesPage.Location = new System.Drawing.Point(4, 22);
            devicesPage.Name = "devicesPage";
            devicesPage.Padding = new System.Windows.Forms.Padding(3);
            devicesPage.Size = new System.Drawing.Size(343, 220);
            devicesPage.TabIndex = 1;
            devicesPage.Text = "Intercom Devices";
            devicesPage.UseVisualStyleBackColor = true;
            // 
            // setMicBttn
            // 
            setMicBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            setMicBttn.Image = Properties.Resources.PcMic;
            setMicBttn.Location = new System.Drawing.Point(117, 186);
            setMicBttn.Margin = new System.Windows.Forms.Padding(0, 3, 3, 8);
            setMicBttn.Name = "setMicBttn";
            setMicBttn.Size = new System.Drawing.Size(105, 23);
            setMicBttn.TabIndex = 5;
            setMicBttn.Text = "Use PC Mic";
            setMicBttn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            setMicBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTips.SetToolTip(setMicBttn, "Toggles whether you use the PC microphone to\r\nmake intercom calls with the selected\r\ndevice.");
            setMicBttn.UseVisualStyleBackColor = true;
            setMicBttn.Click += new System.EventHandler(setMicBttn_Click);
            // 
            // downDeviceBttn
            // 
            downDeviceBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            downDeviceBttn.Image = Properties.Resources.small_down_arrow;
            downDeviceBttn.Location = new System.Drawing.Point(308, 186);
            downDeviceBttn.Margin = new System.Windows.Forms.Padding(0, 3, 3, 8);
            downDeviceBttn.Name = "downDeviceBttn";
            downDeviceBttn.Size = new System.Drawing.Size(26, 23);
            downDeviceBttn.TabIndex = 4;
            toolTips.SetToolTip(downDeviceBttn, "Move selected device down");
            downDeviceBttn.UseVisualStyleBackColor = true;
            downDeviceBttn.Click += new System.EventHandler(downDeviceBttn_Click);
            // 
            // upDeviceBttn
            // 
            upDeviceBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            upDeviceBttn.Image = Properties.Resources.small_up_arrow;
            upDeviceBttn.Location = new System.Drawing.Point(281, 186);
            upDeviceBttn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            upDeviceBttn.Name = "upDeviceBttn";
            upDeviceBttn.Size = new System.Drawing.Size(26, 23);
            upDeviceBttn.TabIndex = 3;
            toolTips.SetToolTip(upDeviceBttn, "Move selected device up");
            upDeviceBttn.UseVisualStyleBackColor = true;
            upDeviceBttn.Click += new System.EventHandler(upDeviceBttn_Click);
            // 
            // deleteDeviceBttn
            // 
            deleteDeviceBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            deleteDeviceBttn.Image = Properties.Resources.small_black_minus;
            deleteDeviceBttn.Location = new System.Drawing.Point(36, 186);
            deleteDeviceBttn.Margin = new System.Windows.Forms.Padding(0, 3, 3, 8);
            deleteDeviceBttn.Name = "deleteDeviceBttn";
            deleteDeviceBttn.Size = new System.Drawing.Size(26, 23);
            deleteDeviceBttn.TabIndex = 2;
            toolTips.SetToolTip(deleteDeviceBttn, "Remove selected device");
            deleteDeviceBttn.UseVisualStyleBackColor = true;
            deleteDeviceBttn.Click += new System.EventHandler(deleteDeviceBttn_Click);
            // 
            // addDeviceBttn
            // 
            addDeviceBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            addDeviceBttn.Image = Properties.Resources.small_black_plus;
            addDeviceBttn.Location = new System.Drawing.Point(9, 186);
            addDeviceBttn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            addDeviceBttn.Name = "addDeviceBttn";
            addDeviceBttn.Size = new System.Drawing.Size(26, 23);
            addDeviceBttn.TabIndex = 1;
            toolTips.SetToolTip(addDeviceBttn, "Add device");
            addDeviceBttn.UseVisualStyleBackColor = true;
            addDeviceBttn.Click += new System.EventHandler(addDeviceBttn_Click);
            // 
            // deviceListBox
            // 
            deviceListBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            deviceListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            deviceListBox.FormattingEnabled = true;
            deviceListBox.IntegralHeight = false;
            deviceListBox.ItemHeight = 18;
            deviceListBox.Location = new System.Drawing.Point(9, 51);
            deviceListBox.Margin = new System.Windows.Forms.Padding(6, 6, 6, 3);
            deviceListBox.Name = "deviceListBox";
            deviceListBox.Size = new System.Drawing.Size(325, 129);
            deviceListBox.TabIndex = 0;
            deviceListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(deviceListBox_DrawItem);
            deviceListBox.SelectedIndexChanged += new System.EventHandler(deviceListBox_SelectedIndexChanged);
            deviceListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(deviceListBox_KeyDown);
            deviceListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(deviceListBox_KeyPress);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.Location = new System.Drawing.Point(9, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(325, 32);
            label1.TabIndex = 0;
            label1.Text = "Configure the devices you can use to make intercom calls when using this computer.";
            // 
            // paTab
            // 
            paTab.Controls.Add(usePCMicPABttn);
            paTab.Controls.Add(movePADownBttn);
            paTab.Controls.Add(movePAUpBttn);
            paTab.Controls.Add(removePABttn);
            paTab.Controls.Add(addPABttn);
            paTab.Controls.Add(paListBox);
            paTab.Controls.Add(label5);
            paTab.Location = new System.Drawing.Point(4, 22);
            paTab.Name = "paTab";
            paTab.Padding = new System.Windows.Forms.Padding(3);
            paTab.Size = new System.Drawing.Size(343, 220);
            paTab.TabIndex = 3;
            paTab.Text = "P.A. Devices";
            paTab.UseVisualStyleBackColor = true;
            // 
            // usePCMicPABttn
            // 
            usePCMicPABttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            usePCMicPABttn.Image = Properties.Resources.PcMic;
            usePCMicPABttn.Location = new System.Drawing.Point(117, 186);
            usePCMicPABttn.Margin = new System.Windows.Forms.Padding(0, 3, 3, 8);
            usePCMicPABttn.Name = "usePCMicPABttn";
            usePCMicPABttn.Size = new System.Drawing.Size(105, 23);
            usePCMicPABttn.TabIndex = 12;
            usePCMicPABttn.Text = "Use PC Mic";
            usePCMicPABttn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            usePCMicPABttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTips.SetToolTip(usePCMicPABttn, "Toggles whether you use the PC microphone to\r\nmake P.A. announcements with the selected\r\ndevice.");
            usePCMicPABttn.UseVisualStyleBackColor = true;
            usePCMicPABttn.Click += new System.EventHandler(usePCMicPABttn_Click);
            // 
            // movePADownBttn
            // 
            movePADownBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            movePADownBttn.Image = Properties.Resources.small_down_arrow;
            movePADownBttn.Location = new System.Drawing.Point(308, 186);
            movePADownBttn.Margin = new System.Windows.Forms.Padding(0, 3, 3, 8);
            movePADownBttn.Name = "movePADownBttn";
            movePADownBttn.Size = new System.Drawing.Size(26, 23);
            movePADownBttn.TabIndex = 11;
            toolTips.SetToolTip(movePADownBttn, "Move selected device down");
            movePADownBttn.UseVisualStyleBackColor = true;
            movePADownBttn.Click += new System.EventHandler(movePADownBttn_Click);
            // 
            // movePAUpBttn
            // 
            movePAUpBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            movePAUpBttn.Image = Properties.Resources.small_up_arrow;
            movePAUpBttn.Location = new System.Drawing.Point(281, 186);
            movePAUpBttn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            movePAUpBttn.Name = "movePAUpBttn";
            movePAUpBttn.Size = new System.Drawing.Size(26, 23);
            movePAUpBttn.TabIndex = 10;
            toolTips.SetToolTip(movePAUpBttn, "Move selected device up");
            movePAUpBttn.UseVisualStyleBackColor = true;
            movePAUpBttn.Click += new System.EventHandler(movePAUpBttn_Click);
            // 
            // removePABttn
            // 
            removePABttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            removePABttn.Image = Properties.Resources.small_black_minus;
            removePABttn.Location = new System.Drawing.Point(36, 186);
            removePABttn.Margin = new System.Windows.Forms.Padding(0, 3, 3, 8);
            removePABttn.Name = "removePABttn";
            removePABttn.Size = new System.Drawing.Size(26, 23);
            removePABttn.TabIndex = 9;
            toolTips.SetToolTip(removePABttn, "Remove selected device");
            removePABttn.UseVisualStyleBackColor = true;
            removePABttn.Click += new System.EventHandler(removePABttn_Click);
            // 
            // addPABttn
            // 
            addPABttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            addPABttn.Image = Properties.Resources.small_black_plus;
            addPABttn.Location = new System.Drawing.Point(9, 186);
            addPABttn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            addPABttn.Name = "addPABttn";
            addPABttn.Size = new System.Drawing.Size(26, 23);
            addPABttn.TabIndex = 8;
            toolTips.SetToolTip(addPABttn, "Add device");
            addPABttn.UseVisualStyleBackColor = true;
            addPABttn.Click += new System.EventHandler(addPABttn_Click);
            // 
            // paListBox
            // 
            paListBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            paListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            paListBox.FormattingEnabled = true;
            paListBox.IntegralHeight = false;
            paListBox.ItemHeight = 18;
            paListBox.Location = new System.Drawing.Point(9, 51);
            paListBox.Margin = new System.Windows.Forms.Padding(6, 6, 6, 3);
            paListBox.Name = "paListBox";
            paListBox.Size = new System.Drawing.Size(325, 129);
            paListBox.TabIndex = 6;
            paListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(paListBox_DrawItem);
            paListBox.SelectedIndexChanged += new System.EventHandler(paListBox_SelectedIndexChanged);
            paListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(paListBox_KeyDown);
            paListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(paListBox_KeyPress);
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label5.Location = new System.Drawing.Point(9, 13);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(325, 32);
            label5.TabIndex = 7;
            label5.Text = "Configure the devices you can use to make P.A. announcements when using this computer.";
            // 
            // pictureBox
            // 
            pictureBox.Image = Properties.Resources.options48;
            pictureBox.Location = new System.Drawing.Point(12, 12);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new System.Drawing.Size(48, 48);
            pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox.TabIndex = 35;
            pictureBox.TabStop = false;
            // 
            // OptionsForm
            // 
            AcceptButton = okBttn;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            CancelButton = cancelBttn;
            ClientSize = new System.Drawing.Size(429, 299);
            this.Controls.Add(pictureBox);
            this.Controls.Add(tabs);
            this.Controls.Add(cancelBttn);
            this.Controls.Add(okBttn);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OptionsForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Options";
            Load += new System.EventHandler(OptionsForm_Load);
            tabs.ResumeLayout(false);
            generalPage.ResumeLayout(false);
            generalPage.PerformLayout();
            devicesPage.ResumeLayout(false);
            paTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox)).EndInit();
            ResumeLayout(false);
        }
    }
}
