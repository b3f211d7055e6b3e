/*
 * Shows the devices found by a subnet scan in a grid, lets the operator set zones, attributes, GPO
 * and port for each device, and writes them to the database as new devices. The caller assigns
 * devices before the form loads. On Load, each scanned Device is wrapped in a GridData row, given
 * a unique name and filled from the saved defaults. The rows go into data, which the grid is bound
 * to. Edit and Defaults change those rows in place and then redraw the grid. Create checks every
 * row before it inserts any, and it closes the dialog with OK only when every insert succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Solmevo.Utility;

using ServerInterface;
using static ServerInterface.SubnetScanCommand;

namespace Conductor
{
    /// <summary>
    /// Modal dialog. Cancel or Escape closes it without creating anything, and only a full
    /// successful Create sets DialogResult to OK.
    /// </summary>
    public class CreateDevicesWizardForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Must be set before the form loads, because rows are built once in Load; null gives an
        /// empty grid.
        /// </summary>
        public ServerInterface.SubnetScanCommand.DeviceList devices;

        /// <summary>
        /// One grid row per scanned device. The properties feed the grid columns by name, and
        /// customised marks rows edited by hand.
        /// </summary>
        public class GridData
        {
            /// <summary>
            /// Each row owns its own list. setFromDefaults fills it, and so does a copy of the edit
            /// dialog's zones, and createDevices turns each entry into a zone link.
            /// </summary>
            public ZoneInfoList zoneList;
            public AttributeInfoList attributeList;
            public ServerInterface.SubnetScanCommand.Device device;
            public bool customised;
            /// <summary>
            /// Stays 0 until setFromDefaults reads the stored option, which falls back to 2.
            /// createDevices stores it as the device's control GPO.
            /// </summary>
            public int gpo;
            /// <summary>
            /// Stays 0 until setFromDefaults reads the stored option, which falls back to 7262.
            /// </summary>
            public int itcPort;

            /// <summary>
            /// Reads and writes the wrapped device's name. loadData, the edit dialog and
            /// createDevices all go through this property, so there is no separate copy of the name
            /// to keep in step.
            /// </summary>
            public string deviceName
            {
                get { return device.name; }
                set { device.name = value;}
            }
            public string deviceType { get { return device.type; } }
            /// <summary>
            /// Used for the database IP-address check and stored on the new device. The grid shows
            /// it read-only.
            /// </summary>
            public string ipaddress { get { return device.ipAddress; } }
            /// <summary>
            /// Names are joined with ", ", and an empty list gives "". Attributes A and B show as
            /// "A, B".
            /// </summary>
            public string attributes
            {
                get
                {
                    string attrs = "";
                    for (int i = 0; i < attributeList.Count; i++)
                    {
                        if (i < attributeList.Count - 1)
                            attrs += attributeList[i].name + ", ";
                        else
                            attrs += attributeList[i].name;
                    }
                    return attrs;
                }
            }
            /// <summary>
            /// Built the same way as attributes for the Zones column. Zones "Lobby" and "Hall" show
            /// as "Lobby, Hall".
            /// </summary>
            public string zones
            {
                get
                {
                    string zoneList_ = "";
                    for (int i = 0; i < zoneList.Count; i++)
                    {
                        if (i < zoneList.Count - 1)
                            zoneList_ += zoneList[i].name + ", ";
                        else
                            zoneList_ += zoneList[i].name;
                    }
                    return zoneList_;
                }
            }

            /// <summary>
            /// The lists start empty and gpo and itcPort start at 0. loadData calls setFromDefaults
            /// before the row is shown.
            /// </summary>
            public GridData(ServerInterface.SubnetScanCommand.Device device)
            {
                this.zoneList = new ZoneInfoList();
                this.attributeList = new AttributeInfoList();
                this.device = device;
                this.customised = false;
            }
        }

        private readonly SortableBindingList<GridData> data = new SortableBindingList<GridData>();

        /// <summary>
        /// The theme font is applied after InitializeComponent, so the controls it changes already
        /// exist.
        /// </summary>
        public CreateDevicesWizardForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);

            // bind the grid to the data.
            this.grid.AutoGenerateColumns = false;
            // With auto-generation off, only the designer columns appear, each bound by
            // DataPropertyName.
            this.grid.DataSource = data;
        }

        /// <summary>
        /// updateControlStates runs after the rows are added, so the Edit button matches whatever
        /// selection the filled grid has.
        /// </summary>
        private void CreateDevicesWizardForm_Load(object sender, EventArgs e)
        {
            loadData();
            updateControlStates();
        }

        /// <summary>
        /// The clicked cell in e is not used. The edit always acts on the current row selection.
        /// </summary>
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            editSelectedItems();
        }

        private void editBttn_Click(object sender, EventArgs e)
        {
            editSelectedItems();
        }

        /// <summary>
        /// Ctrl+E works only while the grid has keyboard focus.
        /// </summary>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.E)
                editSelectedItems(); 
        }

        private void createBttn_Click(object sender, EventArgs e)
        {
            createDevices();
        }

        /// <summary>
        /// Opens the edit dialog for the selected rows and, on OK, copies its zones, attributes,
        /// GPO and port into every selected row, then marks those rows as customised.
        /// </summary>
        private void editSelectedItems()
        {
            // Double-click and Ctrl+E reach here even with no selection, so this check is needed
            // alongside the disabled Edit button.
            if (grid.SelectedRows.Count > 0)
            {
                GridData gd;
                // Row indexes are used as positions in data, which the grid is bound to.
                if (grid.SelectedRows.Count == 1)
                    gd = data[grid.SelectedRows[0].Index];
                else
                    gd = null;

                // The using block disposes the dialog after its values have been read back.
                using (CreateDevicesWizardEditDeviceForm f = new CreateDevicesWizardEditDeviceForm())
                {
                    // A single selection prefills the form; several rows open it in multi-edit
                    // with nothing prefilled.
                    if (gd != null)
                    {
                        f.multiEdit = false;
                        f.deviceName = gd.deviceName;
                        f.zones = gd.zoneList;
                        f.attributes = gd.attributeList;
                        f.gpo = gd.gpo;
                        f.itcPort = gd.itcPort;
                    }
                    else f.multiEdit = true;

                    // Cancel skips the loop, so no row changes. The grid is still refreshed below.
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        // replace all data with new data.
                        foreach (DataGridViewRow row in grid.SelectedRows)
                        {
                            // Names change only in single edit, where gd still holds the one
                            // selected row; in multi-edit gd is null here and every name stays as
                            // it was.
                            if (!f.multiEdit)
                                gd.deviceName = f.deviceName;

                            gd = data[row.Index];
                            // Lists are cleared and refilled rather than replaced, so each row
                            // keeps its own list objects.
                            gd.zoneList.Clear();
                            // Each entry is cloned, so rows edited together in one pass do not
                            // share ZoneInfo or AttributeInfo objects.
                            foreach (ZoneInfo z in f.zones)
                                gd.zoneList.Add(z.Clone());

                            gd.attributeList.Clear();
                            foreach (AttributeInfo a in f.attributes)
                                gd.attributeList.Add(a.Clone());

                            // Every selected row gets the same GPO and port, even in multi-edit.
                            gd.gpo = f.gpo;
                            gd.itcPort = f.itcPort;
                            // Marks the row so Defaults no longer overwrites what the operator
                            // set.
                            gd.customised = true;
                        }
                    }
                }

                // refresh to show updated data.
                grid.Refresh();
            }
        }

        /// <summary>
        /// Once the options dialog returns OK, the stored options are read again for every row that
        /// is not customised.
        /// </summary>
        private void defaultsItem_Click(object sender, EventArgs e)
        {
            using (CreateDevicesWizardOptionsForm f = new CreateDevicesWizardOptionsForm())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    // Customised rows are skipped, so Defaults never undoes an edit made through
                    // the edit dialog.
                    foreach (GridData gd in data)
                    {
                        // Rows edited by hand keep their values.
                        if (!gd.customised)
                            setFromDefaults(gd);
                    }
                    // GridData raises no change events, so the grid is redrawn by hand.
                    grid.Refresh();
                }
            }
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }

        private void loadData()
        {
            if (devices != null)
            {
                foreach (Device d in devices)
                {
                    GridData gd = new GridData(d);

                    // Only rows added earlier are compared. The loop keeps going after a rename,
                    // so the new name is checked against the remaining rows. createDevices still
                    // rejects any duplicates left.
                    foreach (GridData other in data)
                    {
                        if (other.deviceName == gd.deviceName)
                        {
                            string name = " . " + gd.ipaddress;
                            int addlength = name.Length;

                            if (gd.deviceName.Length + addlength > DB.DeviceNameMaximumLength)
                                gd.deviceName = gd.deviceName.Remove(DB.DeviceNameMaximumLength - addlength);

                            // The setter writes through to the scanned Device's name.
                            gd.deviceName += name;
                        }
                    }

                    // Defaults are applied before the row is added, so the grid never shows a row
                    // without them.
                    setFromDefaults(gd);
                    data.Add(gd);
                }
            }
        }

        /// <summary>
        /// With no row selected, the Edit button is disabled. Double-click and Ctrl+E are guarded
        /// inside editSelectedItems instead.
        /// </summary>
        private void updateControlStates()
        {
            editBttn.Enabled = grid.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Overwrites gpo, port, zones and attributes with the saved defaults. An unset or blank
        /// zone or attribute option leaves that list empty, and a row with no zones fails the check
        /// in createDevices.
        /// </summary>
        private void setFromDefaults(GridData gd)
        {
            // CreateDeviceWizGPO
            gd.gpo = SystemOptions.value(SysOptKeys.CreateDeviceWizGPO, 2);
            // 7262 is only the fallback used when the option has never been stored.
            gd.itcPort = SystemOptions.value(SysOptKeys.CreateDeviceWizPort, 7262);

            // CreateDeviceWizZones -- CSV
            gd.zoneList.Clear();
            string zones = SystemOptions.value(SysOptKeys.CreateDeviceWizZones, "");
            // Whitespace-only text counts as unset, so the list stays empty instead of being
            // parsed.
            if (zones != null && zones.Trim() != "")
                gd.zoneList.fromCSV(zones);

            // CreateDeviceWizAttrs -- CSV
            gd.attributeList.Clear();
            string attrs = SystemOptions.value(SysOptKeys.CreateDeviceWizAttrs, "");
            if (attrs != null && attrs.Trim() != "")
                gd.attributeList.fromCSV(attrs);
        }

        /// <summary>
        /// Runs in two passes. The first checks each row for a duplicate name in the grid, at least
        /// one zone, and no existing database device with the same name or IP. The second inserts
        /// the rows in grid order. The first failed check shows one error and returns.
        /// </summary>
        private void createDevices()
        {
            // first perform a sanity check.
            for (int i = 0; i < data.Count; i++)
            {
                GridData gd = data[i];

                // check for duplicates
                for (int j = i + 1; j < data.Count; j++)
                {
                    if (gd.deviceName == data[j].deviceName)
                    {
                        Dialogs.error(Conductor.Properties.Resources.err_DeviceIsADuplicate, gd.deviceName);
                        return;
                    }
                }
                // Zones are required, but an empty attribute list is accepted.
                if (gd.zoneList.Count < 1)
                {
                    Dialogs.error(Conductor.Properties.Resources.err_DeviceHasNoZonesAssigned, gd.deviceName);
                    return;
                }
                // A result above -1 is taken as a device already stored under that name.
                if (DB.deviceWithName(gd.deviceName) > -1)
                {
                    Dialogs.error(Conductor.Properties.Resources.err_DeviceAlreadyExistsInDB, gd.deviceName);
                    return;
                }
                // Same rule as the name check: a result above -1 means the IP address is already
                // in use.
                if (DB.deviceWithIPAddress(gd.ipaddress) > -1)
                {
                    Dialogs.error(Conductor.Properties.Resources.err_DeviceWithIPAddressAlreadyExistsInDB, gd.ipaddress);
                    return;
                }
            }
            // Every row has passed all the checks above before any is added, so a failed check
            // adds nothing.
            for (int i = 0; i < data.Count; i++)
            {
                GridData gd = data[i];

                // Every created device is marked as an intercom, and the row's GPO and port become
                // its control GPO and control port.
                device device = new device() { 
                    devicename = gd.deviceName,
                    ipaddress = gd.ipaddress,
                    isintercom = true,
                    itccontrolgpo = gd.gpo,
                    itccontrolport = gd.itcPort
                };
                
                foreach (AttributeInfo a in gd.attributeList)
                {
                    // Entries with a negative id are not linked.
                    if (a.id > -1)
                    {
                        attrlink alink = new attrlink() {
                            attrid = a.id
                        };
                        device.attrlinks.Add(alink);
                    }
                }
                // Zones follow the same rule as attributes: only entries with an id of 0 or more
                // become links.
                foreach (ZoneInfo z in gd.zoneList)
                {
                    if (z.id > -1)
                    {
                        zonelink zlink = new zonelink() { 
                            zoneid = z.id
                        };
                        device.zonelinks.Add(zlink);
                    }
                }
                // On failure the loop stops here: devices already added stay in the database and
                // the dialog stays open, so pressing Create again reports them as already
                // existing.
                if (!DB.addDevice(device))
                {
                    DialogHelpers.DBErrorDialogWithDetail(String.Format(Conductor.Properties.Resources.err_DeviceWithNameCouldNotBeAdded, gd.deviceName));
                    return;
                }
            }
            // Setting DialogResult closes the modal form. Create has no DialogResult of its own,
            // so the form closes only after every device is added.
            DialogResult = DialogResult.OK;
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateDevicesWizardForm));
            this.cancelBttn = new System.Windows.Forms.Button();
            this.createBttn = new System.Windows.Forms.Button();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.grid = new Solmevo.Utility.CDataGridView(this.components);
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_DeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Attributes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Zones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.devicesToolbar = new Conductor.CToolStrip(this.components);
            this.editBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultsItem = new System.Windows.Forms.ToolStripButton();
            this.bodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.devicesToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelBttn
            // 
            this.cancelBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBttn.Location = new System.Drawing.Point(606, 425);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 0;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            // 
            // createBttn
            // 
            this.createBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.createBttn.Location = new System.Drawing.Point(525, 425);
            this.createBttn.Name = "createBttn";
            this.createBttn.Size = new System.Drawing.Size(75, 23);
            this.createBttn.TabIndex = 1;
            this.createBttn.Text = "Create";
            this.createBttn.UseVisualStyleBackColor = true;
            this.createBttn.Click += new System.EventHandler(this.createBttn_Click);
            // 
            // bodyPanel
            // 
            this.bodyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyPanel.Controls.Add(this.grid);
            this.bodyPanel.Controls.Add(this.devicesToolbar);
            this.bodyPanel.Location = new System.Drawing.Point(12, 12);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(669, 399);
            this.bodyPanel.TabIndex = 7;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Name,
            this.col_DeviceType,
            this.col_IPAddress,
            this.col_Attributes,
            this.col_Zones});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.ShowEditingIcon = false;
            this.grid.Size = new System.Drawing.Size(669, 374);
            this.grid.StoresColumnWidths = true;
            this.grid.TabIndex = 8;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            // 
            // col_Name
            // 
            this.col_Name.DataPropertyName = "deviceName";
            this.col_Name.HeaderText = "Name";
            this.col_Name.Name = "col_Name";
            this.col_Name.ReadOnly = true;
            this.col_Name.ToolTipText = "Device Name";
            // 
            // col_DeviceType
            // 
            this.col_DeviceType.DataPropertyName = "deviceType";
            this.col_DeviceType.HeaderText = "Type";
            this.col_DeviceType.Name = "col_DeviceType";
            this.col_DeviceType.ReadOnly = true;
            // 
            // col_IPAddress
            // 
            this.col_IPAddress.DataPropertyName = "ipaddress";
            this.col_IPAddress.HeaderText = "IP Address";
            this.col_IPAddress.Name = "col_IPAddress";
            this.col_IPAddress.ReadOnly = true;
            // 
            // col_Attributes
            // 
            this.col_Attributes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Attributes.DataPropertyName = "attributes";
            this.col_Attributes.FillWeight = 40F;
            this.col_Attributes.HeaderText = "Attributes";
            this.col_Attributes.Name = "col_Attributes";
            this.col_Attributes.ReadOnly = true;
            this.col_Attributes.ToolTipText = "The attributes assigned to this device";
            // 
            // col_Zones
            // 
            this.col_Zones.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Zones.DataPropertyName = "zones";
            this.col_Zones.FillWeight = 60F;
            this.col_Zones.HeaderText = "Zones";
            this.col_Zones.Name = "col_Zones";
            this.col_Zones.ReadOnly = true;
            this.col_Zones.ToolTipText = "The zones the device is a member of";
            // 
            // devicesToolbar
            // 
            this.devicesToolbar.BackColor = System.Drawing.SystemColors.Window;
            this.devicesToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.devicesToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.devicesToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editBttn,
            this.toolStripSeparator1,
            this.defaultsItem});
            this.devicesToolbar.Location = new System.Drawing.Point(0, 374);
            this.devicesToolbar.Name = "devicesToolbar";
            this.devicesToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.devicesToolbar.Size = new System.Drawing.Size(669, 25);
            this.devicesToolbar.TabIndex = 7;
            this.devicesToolbar.Text = "toolStrip1";
            // 
            // editBttn
            // 
            this.editBttn.Image = global::Conductor.Properties.Resources.small_black_pencil;
            this.editBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editBttn.Name = "editBttn";
            this.editBttn.Size = new System.Drawing.Size(56, 22);
            this.editBttn.Text = "Edit...";
            this.editBttn.ToolTipText = "Edit the selected device";
            this.editBttn.Click += new System.EventHandler(this.editBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // defaultsItem
            // 
            this.defaultsItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.defaultsItem.Image = ((System.Drawing.Image)(resources.GetObject("defaultsItem.Image")));
            this.defaultsItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.defaultsItem.Name = "defaultsItem";
            this.defaultsItem.Size = new System.Drawing.Size(63, 22);
            this.defaultsItem.Text = "Defaults...";
            this.defaultsItem.Click += new System.EventHandler(this.defaultsItem_Click);
            // 
            // CreateDevicesWizardForm
            // 
            this.AcceptButton = this.createBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(693, 460);
            this.Controls.Add(this.bodyPanel);
            this.Controls.Add(this.createBttn);
            this.Controls.Add(this.cancelBttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "CreateDevicesWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Devices";
            this.Load += new System.EventHandler(this.CreateDevicesWizardForm_Load);
            this.bodyPanel.ResumeLayout(false);
            this.bodyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.devicesToolbar.ResumeLayout(false);
            this.devicesToolbar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Carries DialogResult.Cancel and is the form's CancelButton, so clicking it or pressing
        /// Escape closes the dialog.
        /// </summary>
        private Button cancelBttn;
        /// <summary>
        /// The form's AcceptButton, so pressing Enter runs the same checks and inserts as a click.
        /// </summary>
        private Button createBttn;
        private Panel bodyPanel;
        private CDataGridView grid;
        private CToolStrip devicesToolbar;
        private ToolStripButton editBttn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton defaultsItem;
        private DataGridViewTextBoxColumn col_Name;
        private DataGridViewTextBoxColumn col_DeviceType;
        private DataGridViewTextBoxColumn col_IPAddress;
        private DataGridViewTextBoxColumn col_Attributes;
        private DataGridViewTextBoxColumn col_Zones;
    }
}
