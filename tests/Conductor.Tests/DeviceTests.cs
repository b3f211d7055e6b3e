/*
 * Drives the device, zone, attribute and zone group screens through their private click handlers,
 * answers each form or prompt they open, and then checks the database rows those actions leave.
 * Each test builds names with uid and creates its fixtures through DB calls or a data context. The
 * driving and answering helpers run a handler; their return values are compared with arrays of
 * resource texts fetched by res. saved flattens a device into its location, zone ids and attribute
 * ids, so a single string comparison checks all three.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using ServerInterface;
using Solmevo.Utility;
using Xunit;
using static Conductor.Tests.Ui;

namespace Conductor.Tests
{
    /// <summary>
    /// DEVICES and ZONES: DevicesView and ZonesView as MainForm shows them, and the dialogs
    /// they open, answered as a user would; results are read back from the database.
    /// </summary>
    [Collection("db")]
    public class DeviceTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test in the class.
        /// </summary>
        public DeviceTests()
        {
            // Reading it points the program's settings at the test database.
            Assert.NotNull(TestDb.ConnectionString);
            AppOptions.userName = "admin";
        }

        [Fact]
        public void addedDeviceLandsWithItsLinksAndItsIPAddressIsNotTakenTwice()
        {
            string n = uid("Dev");
            long zone = newZone(n), attr = newAttr(n);
            using (Form host = new Form())
            {
                DevicesView v = show(host, new DevicesView());
                // The device dialog gets the new name, a free address, the new zone and the new
                // attribute.
                driving(f => deviceForm(f, n, zone, attr), () => call(v, "addBttn_Click"));
                // Empty location, one zone and one attribute; for example, zone 12 and attribute 7
                // give "|12|7".
                Assert.Equal("|" + zone + "|" + attr, saved(n));

                // Duplicate works on the selected row, so the original is selected again before
                // each attempt.
                select(v, "deviceGrid", n);
                // Pressing OK unchanged keeps the copied address, which is refused and stores
                // nothing.
                Assert.Equal(new[] { res("err_IPAddressAlreadyInUse") }, driving(f => ok(f), () => call(v, "duplicateBttn_Click")));
                select(v, "deviceGrid", n);
                // The second copy gets a new name and a free address. deviceForm passes 0 for the
                // zone and the attribute, so the copied links stay as they were and are expected
                // on the copy.
                driving(f => deviceForm(f, n + "b", 0, 0), () => call(v, "duplicateBttn_Click"));
                Assert.Equal("|" + zone + "|" + attr, saved(n + "b"));
                Assert.Contains(n + "b", names(v, "deviceGrid"));
            }
        }

        [Fact]
        public void editedDeviceIsSavedAndADeviceInUseIsNotDeleted()
        {
            // One device to edit and delete, one named as an action's destination and one linked
            // from a map hotspot, so that both in-use checks are exercised.
            string n = uid("Dev"), inAction = uid("Dev"), onMap = uid("Dev");
            long zone = newZone(n);
            newDevice(n, zone, 0);
            long actionDevice = newDevice(inAction, zone, 0), mapDevice = newDevice(onMap, zone, 0);
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                // The action is submitted on its own first, so its generated id exists before the
                // destination link refers to it.
                action a = new action { name = n, kind = 0 };
                db.actions.InsertOnSubmit(a);
                db.SubmitChanges();
                db.actiondestlinks.InsertOnSubmit(new actiondestlink { actionid = a.id, destkind = (int)APIMessage.DestinationType.device, destid = actionDevice });
                mapimage m = new mapimage { name = n, thumbnail = new byte[] { 1 }, imagedata = new byte[] { 1 } };
                m.hotspots.Add(new hotspot { name = n, linkkind = (int)Hotspot.LinkKind.Device, linkid = mapDevice });
                db.mapimages.InsertOnSubmit(m);
                db.SubmitChanges();
            }
            using (Form host = new Form())
            {
                DevicesView v = show(host, new DevicesView());
                select(v, "deviceGrid", n);
                // Only the location changes. The expected string keeps the zone and an empty
                // attribute list, so the edit leaves the links untouched.
                driving(f => { get<TextBox>(f, "locationEdit").Text = "Hall"; ok(f); }, () => call(v, "editBttn_Click"));
                Assert.Equal("Hall|" + zone + "|", saved(n));

                // Each pair is a device in use and the text err_DeviceInUse uses to name what uses
                // it; the format takes the device name first.
                foreach (Tuple<string, string> used in new[] { Tuple.Create(inAction, "Action '" + n + "'"), Tuple.Create(onMap, "Hotspot '" + n + "'") })
                {
                    select(v, "deviceGrid", used.Item1);
                    // The expected list holds only the refusal text, and the device is still
                    // stored afterwards.
                    Assert.Equal(new[] { string.Format(res("err_DeviceInUse"), used.Item1, used.Item2) }, Ui.answering(true, () => call(v, "deleteBttn_Click")));
                    Assert.NotNull(saved(used.Item1));
                }
                // The stand-in map image is no picture, so it goes before another test lists the maps.
                using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                {
                    db.mapimages.DeleteOnSubmit(db.mapimages.Single(m => m.name == n));
                    db.SubmitChanges();
                }
                // Device n has no links of its own, so answering yes to the confirmation deletes
                // it and removes its row.
                select(v, "deviceGrid", n);
                Assert.Equal(new[] { res("dlg_ConfirmDeleteDevice") }, Ui.answering(true, () => call(v, "deleteBttn_Click")));
                Assert.Null(saved(n));
                Assert.DoesNotContain(n, names(v, "deviceGrid"));
            }
        }

        [Fact]
        public void severalSelectedDevicesAreDeletedAtOnceAndTheRestStayListed()
        {
            // Three devices to delete together and one that must survive.
            string[] gone = { uid("Dev"), uid("Dev"), uid("Dev") };
            string kept = uid("Dev");
            foreach (string n in gone.Concat(new[] { kept }))
                newDevice(n, 0, 0);
            using (Form host = new Form())
            {
                DevicesView v = show(host, new DevicesView());
                DataGridView g = get<DataGridView>(v, "deviceGrid");
                g.ClearSelection();
                // Rows are chosen by their col_Name cell, so devices already in the database stay
                // unselected.
                foreach (DataGridViewRow r in g.Rows.Cast<DataGridViewRow>().Where(r => gone.Contains((string)r.Cells["col_Name"].Value)))
                    r.Selected = true;
                // Several selected rows bring up the plural confirmation instead of the
                // single-device one.
                Assert.Equal(new[] { res("dlg_ConfirmDeleteSelectedDevices") }, Ui.answering(true, () => call(v, "deleteBttn_Click")));
                host.Refresh();
                Assert.All(gone, n => Assert.Null(saved(n)));
                Assert.Contains(kept, names(v, "deviceGrid"));
                Assert.Empty(names(v, "deviceGrid").Intersect(gone));
            }
        }

        [Fact]
        public void filterNarrowsTheListStatusShowsAndAMissingBrowserIsReported()
        {
            string n = uid("Dev");
            long zone = newZone(n);
            long id = newDevice(n + "a", zone, 0);
            newDevice(n + "b", zone, 0);
            using (Form host = new Form())
            {
                DevicesView v = show(host, new DevicesView());
                // In the narrow view the filter box sits in the toolbar's overflow; keys are typed there.
                TextBox filter = get<TextBox>(get<FilterView>(v, "filterView"), "filterTextEdit");
                get<ToolStrip>(v, "devicesToolbar").OverflowButton.ShowDropDown();
                filter.Focus();
                filter.Text = n + "a";
                // Builds a key-down message (0x100 is WM_KEYDOWN) for the filter box's handle and
                // passes it through PreProcessMessage, the path that command keys take before the
                // control handles them.
                Action<Keys> press = key =>
                {
                    Message m = Message.Create(filter.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                    filter.PreProcessMessage(ref m);
                };
                press(Keys.A);
                // Return applies the text as a filter, so only the "a" device is left; Escape then
                // clears the filter and the "b" device comes back.
                press(Keys.Return);
                Assert.Equal(new[] { n + "a" }, names(v, "deviceGrid"));
                press(Keys.Escape);
                Assert.Contains(n + "b", names(v, "deviceGrid"));

                // The stand-in server reports no device online; a device the server reports is marked.
                call(v, "refreshItem_Click");
                // The status cell holds a bool, which is false until updateDeviceStatus reports
                // the id online.
                Assert.Equal(false, cell(v, n + "a", "col_Status"));
                v.updateDeviceStatus(new GetDeviceListCommand.DeviceInfoList { new GetDeviceListCommand.DeviceInfo { id = id, isOnline = true } });
                Assert.Equal(true, cell(v, n + "a", "col_Status"));

                // No browser can be found on an empty search path.
                select(v, "deviceGrid", n + "a");
                string path = Environment.GetEnvironmentVariable("PATH");
                // PATH is restored in finally, so later tests can still find programs even if the
                // assertion fails.
                Environment.SetEnvironmentVariable("PATH", "");
                try
                {
                    Assert.Equal(new[] { res("err_CannotOpenFile") }, Ui.answering(true, () => call(v, "openControlPageItem_Click")));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }

        [Fact]
        public void exportedDevicesImportAgainWithTheirZonesAndAttributes()
        {
            // The export file goes to the temp folder and is named after the unique name.
            string n = uid("Dev"), file = Path.Combine(Path.GetTempPath(), n + ".csv");
            long zone = newZone(n), attr = newAttr(n);
            newDevice(n + "a", zone, attr);
            newDevice(n + "b", zone, 0);
            using (Form host = new Form())
            {
                DevicesView v = show(host, new DevicesView());
                get<SaveFileDialog>(v, "saveFileDialog").FileName = file;
                driving(f => ((IButtonControl)f.AcceptButton).PerformClick(), () => call(v, "exportItem_Click"));
                // Only lines that start with the unique name are kept, which leaves the two test
                // devices, as the next assertion checks.
                File.WriteAllLines(file, File.ReadAllLines(file).Where(l => l.StartsWith(n)));
                Assert.Equal(2, File.ReadAllLines(file).Length);
                // Both devices are deleted, so the import has to create them again from the file.
                Assert.True(DB.deleteDevice(n + "a") && DB.deleteDevice(n + "b"));

                string report = null;
                driving(f =>
                {
                    get<TextBox>(f, "fileEdit").Text = file;
                    get<Button>(f, "importBttn").PerformClick();
                    report = get<TextBox>(f, "resultsEdit").Text;
                    f.Close();
                }, () => call(v, "importItem_Click"));
                File.Delete(file);
                // lbl_DevicesImported is formatted with the counts 2 and 0, and the report must
                // begin with that text.
                Assert.StartsWith(string.Format(res("lbl_DevicesImported"), 2, 0), report);
                // Device a comes back with its zone and attribute, and device b with its zone and
                // no attribute, as they were exported.
                Assert.Equal("|" + zone + "|" + attr, saved(n + "a"));
                Assert.Equal("|" + zone + "|", saved(n + "b"));
                Assert.Contains(n + "b", names(v, "deviceGrid"));
            }
        }

        [Fact]
        public void discoveryFindsNoDeviceAndTheWizardCreatesScannedOnes()
        {
            string n = uid("Dev");
            long zone = newZone(n);
            using (Form host = new Form())
            {
                DevicesView v = show(host, new DevicesView());
                string found = null;
                bool canCreate = true, ran = false;
                driving(f =>
                {
                    get<Button>(f, "scanBttn").PerformClick();
                    // The scan button stays disabled while the scan runs. DoEvents pumps messages
                    // until the button is enabled again, so the count is read only after the scan
                    // ends.
                    while (!get<Button>(f, "scanBttn").Enabled)
                        Application.DoEvents();
                    found = get<Label>(f, "countLabel").Text;
                    canCreate = get<Button>(f, "createDevicesBttn").Enabled;
                    // A network command given to the form is offered on its toolbar and runs from there.
                    ((DiscoveryForm)f).setNetworkCommand("DT Networks", (s, e) => ran = true);
                    get<ToolStrip>(f, "devicesToolbar").Items.Cast<ToolStripItem>().Single(i => i.Text == "DT Networks").PerformClick();
                    f.Close();
                }, () => call(v, "discoverDevicesBttn_Click"));
                // With no device found, the count reads zero and the create button stays disabled.
                Assert.Equal("0 " + res("cap_DevicesFound"), found);
                Assert.False(canCreate);
                Assert.True(ran);
            }

            string ip1 = freeIp(), ip2 = freeIp();
            using (CreateDevicesWizardForm w = new CreateDevicesWizardForm())
            {
                // Two scanned devices with the same name and different addresses.
                w.devices = new SubnetScanCommand.DeviceList
                {
                    new SubnetScanCommand.Device { name = n, ipAddress = ip1 },
                    new SubnetScanCommand.Device { name = n, ipAddress = ip2 }
                };
                w.Show();
                // Creating before any default zone is set is refused.
                Assert.Equal(new[] { res("err_DeviceHasNoZonesAssigned") }, Ui.answering(true, () => get<Button>(w, "createBttn").PerformClick()));
                driving(f => { ((CreateDevicesWizardOptionsForm)f).zones = new ZoneInfoList { DB.getZone(zone) }; ok(f); },
                    () => get<ToolStripButton>(w, "defaultsItem").PerformClick());
                // The zones chosen in the defaults form are stored as the CreateDeviceWizZones
                // option; a single zone is stored as its id.
                Assert.Equal(zone.ToString(), SystemOptions.value(SysOptKeys.CreateDeviceWizZones, ""));
                CDataGridView grid = get<CDataGridView>(w, "grid");
                grid.ClearSelection();
                // Only the first row is edited: it gets a new name and GPO 1.
                grid.Rows[0].Selected = true;
                driving(f => { var e = (CreateDevicesWizardEditDeviceForm)f; e.deviceName = n + "x"; e.gpo = 1; ok(f); },
                    () => get<ToolStripButton>(w, "editBttn").PerformClick());
                get<Button>(w, "createBttn").PerformClick();
            }
            // The edited device keeps its new name and GPO. The other device is named with the
            // scanned name joined to its address by " . ", for example "Dev1 . " followed by ip2.
            Assert.Equal("|" + zone + "|", saved(n + "x"));
            Assert.Equal("|" + zone + "|", saved(n + " . " + ip2));
            Assert.Equal(1, device(n + "x").itccontrolgpo);
        }

        [Fact]
        public void attributesAreAddedRenamedAndNotDeletedWhileInUse()
        {
            string n = uid("Attr");
            long zone = newZone(n);
            using (EditAttributesForm f = new EditAttributesForm())
            {
                f.Show();
                // The first add creates the attribute; the same name a second time is refused.
                driving(d => { get<TextBox>(d, "nameEdit").Text = n; ok(d); }, () => get<ToolStripButton>(f, "addBttn").PerformClick());
                Assert.Equal(new[] { res("err_AttributeNameAlreadyExists") },
                    driving(d => { get<TextBox>(d, "nameEdit").Text = n; ok(d); }, () => get<ToolStripButton>(f, "addBttn").PerformClick()));
                // After the rename, only the new name exists.
                driving(d => { get<TextBox>(d, "nameEdit").Text = n + "r"; ok(d); }, () => get<ToolStripButton>(f, "editBttn").PerformClick());
                long id;
                Assert.True(DB.attributeExists(n + "r", out id) && !DB.attributeExists(n));

                // A device linked to the attribute blocks the delete. Once that device is removed,
                // the same delete succeeds.
                newDevice(n, zone, id);
                Assert.Equal(new[] { res("err_AttributeInUse") }, Ui.answering(true, () => get<ToolStripButton>(f, "deleteBttn").PerformClick()));
                Assert.True(DB.attributeExists(id));
                Assert.True(DB.deleteDevice(n));
                Ui.answering(true, () => get<ToolStripButton>(f, "deleteBttn").PerformClick());
                Assert.False(DB.attributeExists(id));
            }
        }

        [Fact]
        public void zonesAreAddedGivenDevicesAndNotDeletedWhileInUse()
        {
            string n = uid("Zone");
            long group;
            // The group is stored directly, and its new id is used later to check the zone's
            // zonegroupid.
            Assert.True(DB.addZoneGroup(new ZoneGroupInfo(n, -1, 0), out group));
            long dev = newDevice(n, 0, 0);
            using (Form host = new Form())
            {
                ZonesView v = show(host, new ZonesView());
                driving(f =>
                {
                    get<TextBox>(f, "nameEdit").Text = n;
                    ComboBox groups = get<ComboBox>(f, "groupCombo");
                    groups.SelectedItem = groups.Items.Cast<ZoneGroupInfo>().Single(g => g.id == group);
                    ok(f);
                }, () => call(v, "addBttn_Click"));
                long zone;
                Assert.True(DB.zoneExists(n, out zone));
                using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                    Assert.Equal(group, db.zones.Single(z => z.id == zone).zonegroupid);

                select(v, "zoneGrid", n);
                // One callback answers every form the edit opens. A ZoneSelectorForm gets the
                // device picked as if its hotspot had been clicked on a map; any other form is the
                // zone dialog, whose addDeviceBttn opens that selector.
                driving(f =>
                {
                    if (f is ZoneSelectorForm s)
                    {
                        s.hotspotSelected(null, new Hotspot { linkKind = Hotspot.LinkKind.Device, recordId = dev }, false);
                        ok(s);
                        return;
                    }
                    get<ToolStripButton>(f, "addDeviceBttn").PerformClick();
                    ok(f);
                }, () => call(v, "editBttn_Click"));
                // The device now links to the zone, which puts the zone in use and makes the next
                // delete fail.
                Assert.Equal("|" + zone + "|", saved(n));

                Assert.Equal(new[] { res("err_ZoneInUse") }, Ui.answering(true, () => call(v, "deleteBttn_Click")));
                Assert.True(DB.zoneExists(n));
                Assert.True(DB.deleteDevice(dev));
                // Favourites count only by their own links: a zone favourite of another zone and a
                // device favourite whose device id equals this zone's id leave the zone free.
                long other;
                Assert.True(DB.addZone(n + " other", out other));
                Assert.True(DB.addZoneSelectorFavourite(n + " zones", new SelectionList { { APIMessage.DestinationType.zone, other } }));
                Assert.True(DB.addZoneSelectorFavourite(n + " devices", new SelectionList { { APIMessage.DestinationType.device, zone } }));
                // With the device gone and only unrelated favourites added, the zone is deleted
                // and leaves the grid.
                Ui.answering(true, () => call(v, "deleteBttn_Click"));
                Assert.False(DB.zoneExists(n));
                Assert.DoesNotContain(n, names(v, "zoneGrid"));
            }
        }

        [Fact]
        public void zoneGroupsAreAddedRenamedAndNotDeletedWhileInUse()
        {
            string n = uid("Group");
            using (EditZoneGroupsForm f = new EditZoneGroupsForm())
            {
                f.Show();
                get<TextBox>(f, "nameEdit").Text = n;
                get<Button>(f, "addBttn").PerformClick();
                // Adding the same name while it is still in the box is refused.
                Assert.Equal(new[] { res("err_ZoneGroupNameAlreadyExists") }, Ui.answering(true, () => get<Button>(f, "addBttn").PerformClick()));
                get<TextBox>(f, "nameEdit").Text = n + "r";
                get<Button>(f, "updateBttn").PerformClick();
                Assert.True(DB.zoneGroupNameExists(n + "r") && !DB.zoneGroupNameExists(n));

                // The renamed group is still selected in the list, so its id is read from there to
                // add a zone to it.
                long group = ((ZoneGroupInfo)get<ListBox>(f, "groupListBox").SelectedItem).id, zone;
                Assert.True(DB.addZone(n, "", group, null, out zone));
                // The zone in the group blocks the delete until the zone itself is removed.
                Assert.Equal(new[] { res("err_ZoneGroupInUse") }, Ui.answering(true, () => get<Button>(f, "deleteBttn").PerformClick()));
                Assert.True(DB.zoneGroupNameExists(n + "r"));
                Assert.True(DB.deleteZone(n));
                Ui.answering(true, () => get<Button>(f, "deleteBttn").PerformClick());
                Assert.False(DB.zoneGroupNameExists(n + "r"));
            }
        }

        // Fills the device dialog with a name, a free address and the zone and attribute (0: none), and presses OK.
        static void deviceForm(Form f, string name, long zone, long attr)
        {
            get<TextBox>(f, "nameEdit").Text = name;
            // The address is the combo's network prefix plus the first host number from 1 to 254
            // that deviceWithIPAddress reports as unused (a negative result). For example, with
            // hosts 1 and 2 taken, the prefix plus "3" is used. First throws if all 254 are taken.
            string net = get<ComboBox>(f, "ipAddressCombo").SelectedItem.ToString();
            get<NumericUpDown>(f, "ipAddressEdit").Value = Enumerable.Range(1, 254).First(i => DB.deviceWithIPAddress(net + i) < 0);
            // A zone or attribute of 0 leaves the dialog's list as it is, which for a duplicate
            // keeps the copied links.
            if (zone > 0)
                get<ZoneListControl>(f, "zonesList").zones = new ZoneInfoList { DB.getZone(zone) };
            if (attr > 0)
                get<AttributeListControl>(f, "attrsList").attributes = new AttributeInfoList { new AttributeInfo(attr, "", 0) };
            ok(f);
        }

        /// <summary>
        /// Docks the view in a host form and shows it, so that handles are created and load
        /// handlers run. NotificationCentre.free is called when the test disposes the host.
        /// </summary>
        static T show<T>(Form host, T view) where T : Control
        {
            view.Dock = DockStyle.Fill;
            host.Controls.Add(view);
            host.Disposed += (s, e) => NotificationCentre.free();
            host.Show();
            return view;
        }

        /// <summary>
        /// Names are returned in grid order. The col_Name cell is cast to string, so a value of
        /// another type throws.
        /// </summary>
        static string[] names(Control v, string grid)
        {
            return get<DataGridView>(v, grid).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["col_Name"].Value).ToArray();
        }

        static object cell(Control v, string name, string column)
        {
            // Single throws if no row, or more than one row, has the name.
            return get<DataGridView>(v, "deviceGrid").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["col_Name"].Value == name).Cells[column].Value;
        }

        static void select(Control v, string grid, string name)
        {
            DataGridView g = get<DataGridView>(v, grid);
            g.ClearSelection();
            g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["col_Name"].Value == name).Selected = true;
        }

        static string freeIp()
        {
            // The host byte is between 1 and 254 because Next excludes its upper bound; the
            // address is not checked against stored devices.
            Random r = new Random();
            return "10." + r.Next(256) + "." + r.Next(256) + "." + r.Next(1, 255);
        }

        static long newZone(string name)
        {
            long id;
            Assert.True(DB.addZone(name, out id));
            return id;
        }

        static long newAttr(string name)
        {
            long id;
            Assert.True(DB.addAttribute(name, out id));
            return id;
        }

        static long newDevice(string name, long zone, long attr)
        {
            // Fixture devices are intercoms with control GPO 2 and port 7262. Links go into the
            // device's collections, and a 0 zone or attribute adds none.
            device d = new device { devicename = name, ipaddress = freeIp(), isintercom = true, itccontrolgpo = 2, itccontrolport = 7262 };
            if (zone > 0)
                d.zonelinks.Add(new zonelink { zoneid = zone });
            if (attr > 0)
                d.attrlinks.Add(new attrlink { attrid = attr });
            Assert.True(DB.addDevice(d));
            // The id is read from the object after addDevice has stored it.
            return d.id;
        }

        static device device(string name)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.devices.SingleOrDefault(d => d.devicename == name);
        }

        // The device's location, zone ids and attribute ids, or null when there is no such device.
        static string saved(string name)
        {
            // For example, location "Hall", zones 4 and 9 and no attributes give "Hall|4,9|".
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                device d = db.devices.SingleOrDefault(x => x.devicename == name);
                return d == null ? null : d.location + "|" + string.Join(",", d.zonelinks.Select(l => l.zoneid)) + "|" + string.Join(",", d.attrlinks.Select(l => l.attrid));
            }
        }

        /// <summary>
        /// Reads texts by name from the program's own resources, the same texts its dialogs show,
        /// in the current UI culture.
        /// </summary>
        static readonly ResourceManager resources = new ResourceManager("Conductor.Properties.Resources", typeof(DB).Assembly);

        static string res(string name)
        {
            return resources.GetString(name);
        }

        static void call(Control v, string handler)
        {
            // Invokes a private instance handler with a null sender and empty arguments. An
            // exception from the handler arrives wrapped in TargetInvocationException, and a wrong
            // name leaves GetMethod null, so the call throws NullReferenceException.
            v.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, new object[] { null, EventArgs.Empty });
        }
    }
}
