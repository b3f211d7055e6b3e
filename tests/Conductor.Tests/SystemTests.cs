/*
 * Drives the system options screen and the editors it opens through their private fields and
 * handlers, and checks what each one stores in the database. Dialogs opened by a handler are
 * filled in by the lambda passed to driving. Where one handler opens more than one kind of form,
 * the lambda tells them apart by type and counts calls in local variables. Expected messages come
 * from the program's resources through res. The helpers near the end read records back through
 * conductorDataContext or DB. Global settings a test changes, such as the base network and the
 * button size, are put back at the end of that test.
 */
using System;
using System.Collections.Generic;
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
    /// SYSTEM OPTIONS: SystemOptionsView as MainForm shows it and the editors it opens
    /// (email lists, buttons, trigger scripts, actions, users and groups), answered as a user would;
    /// results are read back from the database.
    /// </summary>
    [Collection("db")]
    public class SystemTests
    {
        /// <summary>
        /// Runs before each test; AppOptions.userName is set to admin for the program code the
        /// tests drive.
        /// </summary>
        public SystemTests()
        {
            // Reading it points the program's settings at the test database.
            Assert.NotNull(TestDb.ConnectionString);
            AppOptions.userName = "admin";
        }

        [Fact]
        public void optionsChangedInTheViewAreStoredAndShownAfterRestart()
        {
            string seq = uid("Seq");
            long seqId = newSequence(seq);
            // The current base network is kept so the end of the test can restore it.
            string net = SystemOptions.value(SysOptKeys.BaseNetwork, ""), typed;
            using (Form host = new Form())
            {
                SystemOptionsView v = show(host, new SystemOptionsView());
                IPAddressTextBox network = get<IPAddressTextBox>(v, "baseNetworkEdit");
                // Changes the address edit through its ex3 field and keeps the resulting Value in
                // typed, which the stored option must then equal.
                get<NumericUpDown>(network, "ex3").Value = 77;
                typed = network.Value;
                ComboBox busy = get<ComboBox>(v, "intercomBusyCombo");
                busy.SelectedIndex = busy.FindStringExact(seq);
                get<CheckBox>(v, "passwordExpiryCheck").Checked = true;
                get<NumericUpDown>(v, "passwordExpiryEdit").Value = 30;
                get<TextBox>(v, "apiPasswordEdit").Text = "key1";
                // Leave and Click handlers are called directly because setting Text or Checked
                // from code raises neither event. APIMessage.password must already hold key1
                // before the view closes.
                call(v, "apiPasswordEdit_Leave");
                get<CheckBox>(v, "apiSecurityCheck").Checked = true;
                call(v, "apiSecurityCheck_Click");
                get<TextBox>(v, "emailServerEdit").Text = "smtp.example.org";
                get<NumericUpDown>(v, "emailPortEdit").Value = 587;
                get<CheckBox>(v, "TLSCheck").Checked = true;
                get<DateTimePicker>(v, "dayStartPicker").Value = DateTime.Today.AddHours(8);
                Assert.Equal("key1", APIMessage.password);
            }
            // Reloading after the view is gone shows that the values reached storage rather than
            // staying only in the view.
            SystemOptions.load();
            SysOptKeys[] keys = { SysOptKeys.BaseNetwork, SysOptKeys.IntercomBusyAnnunciator, SysOptKeys.PasswordExpiryDays, SysOptKeys.APISecurityEnabled,
                SysOptKeys.APISecurityPassword, SysOptKeys.SMTPServerAddress, SysOptKeys.SMTPServerPort, SysOptKeys.SMTPEncryptionEnabled, SysOptKeys.DayStartTime };
            // The expected values follow the order of keys. The intercom option reads back as the
            // sequence id and the day start as 08:00:00.
            Assert.Equal(typed + "|" + seqId + "|30|True|key1|smtp.example.org|587|True|08:00:00", string.Join("|", keys.Select(k => SystemOptions.value(k))));
            using (Form host = new Form())
            {
                SystemOptionsView v = show(host, new SystemOptionsView());
                // A second view built from the reloaded options must show the same values; the
                // test also expects StartTLSCheck to be enabled once TLS was stored as on.
                Assert.Equal(seq + "|30|smtp.example.org|True", get<ComboBox>(v, "intercomBusyCombo").Text + "|" + get<NumericUpDown>(v, "passwordExpiryEdit").Value
                    + "|" + get<TextBox>(v, "emailServerEdit").Text + "|" + get<CheckBox>(v, "StartTLSCheck").Enabled);
            }
            // Only the base network is put back; the other options keep their test values.
            SystemOptions.setValue(SysOptKeys.BaseNetwork, net);
        }

        [Fact]
        public void emailListsAreAddedDuplicatedEditedAndDeletedButNotWhileInUse()
        {
            string n = uid("List");
            using (Form host = new Form())
            {
                SystemOptionsView v = show(host, new SystemOptionsView());
                // Addresses separated by a line break and by "; " are stored joined by plain
                // semicolons, as the next assert shows.
                driving(f => emailForm(f, n, "a@x.org\r\nb@x.org; c@x.org"), () => call(v, "addEmailBttn_Click"));
                Assert.Equal("a@x.org;b@x.org;c@x.org|Hello|office@x.org", emailList(n));
                // Selecting n makes it the source of the duplicate. In the second emailForm call,
                // null addresses leave the copied addresses, body and reply-to untouched while the
                // name changes to n + "c".
                selectListed(v, n);
                // A copy that keeps the original's name is refused until it is renamed.
                Assert.Equal(new[] { res("err_EmailListAlreadyExists") },
                    driving(f => { press(f); emailForm(f, n + "c", null); }, () => call(v, "duplicateEmailBttn_Click")));
                Assert.Equal(emailList(n), emailList(n + "c"));
                // Here editBttn opens the copy, as the check on n + "c" shows.
                driving(f => { get<TextBox>(f, "bodyEdit").Text = "Bye"; ok(f); }, () => call(v, "editEmailBttn_Click"));
                Assert.Equal("a@x.org;b@x.org;c@x.org|Bye|office@x.org", emailList(n + "c"));
                // Deleting the copy asks for confirmation; once answered yes, the row is gone.
                Assert.Equal(new[] { res("dlg_ConfirmDeleteEmailList") }, Ui.answering(true, () => call(v, "deleteEmailBttn_Click")));
                Assert.Null(emailList(n + "c"));

                using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                {
                    // A button pointing at list n puts the list in use; the row is written
                    // straight through the data context.
                    db.buttons.InsertOnSubmit(new button { caption = n, category = n, kind = 0, iconindex = -1, emaillistid = db.emaillists.Single(l => l.name == n).id });
                    db.SubmitChanges();
                }
                selectListed(v, n);
                // The list in use is refused deletion with the in-use message and still exists
                // afterwards.
                Assert.Equal(new[] { res("err_EmailListInUse") }, Ui.answering(true, () => call(v, "deleteEmailBttn_Click")));
                Assert.NotNull(emailList(n));
            }
        }

        [Fact]
        public void buttonsAddedInTheEditorAreOrderedMovedEditedDeletedAndShownInTheView()
        {
            string cat = uid("Cat");
            string[] captions = { cat + "A", cat + "B", cat + "C" };
            int next = 0;
            newSequence(cat);
            bool changed = false;
            // Records whether any database-change notification names the Buttons table; the flag
            // is checked after the editor closes.
            NotificationCentre.DatabaseChangedEventHandler seen = (s, a) => changed |= (a.tablesChanged & NotificationCentre.DBTable.Buttons) != 0;
            using (Form host = new Form())
            using (ImageList icons = new ImageList())
            {
                // A single blank 32 by 32 image gives the views an icon list.
                icons.Images.Add(new System.Drawing.Bitmap(32, 32));
                SystemOptionsView v = show(host, new SystemOptionsView());
                v.setGlobalImages(icons);
                NotificationCentre.global.OnDatabaseChange += seen;
                // Two kinds of form pass through this lambda: EditButtonForm for each add and for
                // the final edit, and the buttons editor itself. next counts the three adds; the
                // fourth EditButtonForm comes from editBttn_Click and only changes the
                // description.
                List<string> shown = driving(f =>
                {
                    if (f is EditButtonForm)
                    {
                        if (next < 3)
                        {
                            get<TextBox>(f, "captionEdit").Text = captions[next++];
                            get<ComboBox>(f, "categoryCombo").Text = cat;
                            // Refused without an audio sequence, trigger or email list.
                            press(f);
                            // After the refusal the dialog is still open, so choosing the sequence
                            // and pressing OK saves the button.
                            pick(f, "audioSequenceCombo", cat);
                        }
                        else
                            get<TextBox>(f, "descriptionEdit").Text = "edited";
                        ok(f);
                        return;
                    }
                    // Three adds in a row give A, B and C in that order.
                    for (int i = 0; i < 3; i++)
                        call(f, "addBttn_Click");
                    // C up past B, then A down past C: C, A, B.
                    selectRow(f, captions[2]);
                    call(f, "upBttn_Click");
                    selectRow(f, captions[0]);
                    call(f, "downBttn_Click");
                    selectRow(f, captions[1]);
                    // Deleting B asks for confirmation; its message is the fourth text the assert
                    // below expects.
                    call(f, "deleteBttn_Click");
                    selectRow(f, captions[0]);
                    call(f, "editBttn_Click");
                    // Index 2 is the size later read back as 2 and shown as buttons 320 pixels
                    // wide; icons are turned off for Control buttons.
                    get<ComboBox>(f, "sizeCombo").SelectedIndex = 2;
                    get<CheckBox>(f, "iconsCheck").Checked = false;
                    f.Close();
                }, () => call(v, "configControlBttnsBttn_Click"));
                // The handler is removed before the host is disposed, so later notifications no
                // longer reach this test's flag.
                NotificationCentre.global.OnDatabaseChange -= seen;
                string refused = res("err_AtLeastOneActionRequired");
                // The expected messages are three refusals, one per add, then the delete
                // confirmation naming B.
                Assert.Equal(new[] { refused, refused, refused, string.Format(res("dlg_ConfirmDeleteButton"), captions[1]) }, shown);
            }
            Assert.True(changed);
            // The stored buttons are C then A by ordering, both with icon index -1; only A has the
            // edited description.
            Assert.Equal(new[] { captions[2] + "|-1|", captions[0] + "|-1|edited" }, buttons(cat));
            Assert.Equal(2, AppOptions.buttonSize(ButtonKind.Control));
            Assert.False(AppOptions.displayButtonIcon(ButtonKind.Control));
            using (Form host = new Form())
            {
                BellsView v = show(host, new BellsView(ButtonKind.Control));
                // The view shows one tab per category, so the page titled cat must hold just the
                // two remaining buttons in stored order.
                TabPage page = get<TabControl>(v, "pages").TabPages.Cast<TabPage>().Single(p => p.Text == cat);
                Assert.Equal(new[] { captions[2], captions[0] }, page.Controls.Cast<Control>().Select(c => c.Text));
                // A width of 320 goes with the size index 2 chosen in the editor.
                Assert.Equal(320, page.Controls[0].Width);
            }
            // Restores size 1 and turns icons back on for Control buttons.
            AppOptions.setButtonSize(ButtonKind.Control, 1);
            AppOptions.setDisplayButtonIcon(ButtonKind.Control, true);
        }

        [Fact]
        public void triggerScriptsNeedAnActionKeepTheirOrderAndAreNotDeletedWhileInUse()
        {
            string n = uid("Trig");
            long a1 = newAction(n + "1"), a2 = newAction(n + "2");
            using (EditTriggersForm form = new EditTriggersForm())
            {
                form.Show();
                // Pressing OK before any script is added is refused. Adding n2 before n1 then sets
                // the script order to a2, a1.
                Assert.Equal(new[] { res("err_AtLeastOneActionRequired") }, driving(f =>
                {
                    get<TextBox>(f, "nameEdit").Text = n;
                    press(f);
                    scriptAdd(f, n + "2");
                    scriptAdd(f, n + "1");
                    ok(f);
                }, () => call(form, "addBttn_Click")));
                Assert.Equal(new[] { a2, a1 }, triggerActions(n));

                // The duplicate starts from the selected trigger n.
                selectGrid(form, "grid", n);
                driving(f =>
                {
                    get<TextBox>(f, "nameEdit").Text = n + "c";
                    get<CheckBox>(f, "enabledCheck").Checked = false;
                    // Index 1 is a1; moving it up gives the copy a1, a2, while the original keeps
                    // a2, a1.
                    get<ListBox>(f, "scriptList").SelectedIndex = 1;
                    call(f, "upBttn_Click");
                    ok(f);
                }, () => call(form, "duplicateBttn_Click"));
                Assert.Equal(new[] { a1, a2 }, triggerActions(n + "c"));
                Assert.Equal(new[] { a2, a1 }, triggerActions(n));

                selectGrid(form, "grid", n + "c");
                // Removing index 0 (a1) leaves the copy with only a2.
                driving(f => { get<ListBox>(f, "scriptList").SelectedIndex = 0; call(f, "removeBttn_Click"); ok(f); }, () => call(form, "editBttn_Click"));
                Assert.Equal(new[] { a2 }, triggerActions(n + "c"));
                selectGrid(form, "grid", n + "c");
                Assert.Equal(new[] { string.Format(res("dlg_ConfirmDeleteTrigger"), n + "c") }, Ui.answering(true, () => call(form, "deleteBttn_Click")));
                // triggerActions returns null once the trigger row is gone.
                Assert.Null(triggerActions(n + "c"));

                using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                {
                    // A button of kind 3 pointing at trigger n puts the trigger in use.
                    db.buttons.InsertOnSubmit(new button { caption = n, category = n, kind = 3, iconindex = -1, triggerid = db.triggers.Single(t => t.name == n).id });
                    db.SubmitChanges();
                }
                selectGrid(form, "grid", n);
                Assert.Equal(new[] { res("err_TriggerInUse") }, Ui.answering(true, () => call(form, "deleteBttn_Click")));
                Assert.NotNull(triggerActions(n));
            }
        }

        [Fact]
        public void eachActionKindStoresItsDialogValuesAndCanBeTestedDuplicatedAndDeleted()
        {
            string n = uid("Act");
            long seq = newSequence(n), list, zone, device = newDevice(n);
            Assert.True(DB.addEmailList(n, "a@x.org", "", "", out list));
            Assert.True(DB.addZone(n, out zone));
            // These destination lists are reused by several kinds; the expected strings store
            // zones as kind 1 and devices as kind 3.
            SelectionList zones = new SelectionList { { APIMessage.DestinationType.Zone, zone } };
            SelectionList devices = new SelectionList { { APIMessage.DestinationType.Device, device } };
            // Each kind: the menu item, how its dialog is filled, and the params and destinations it must store.
            var kinds = new[]
            {
                Tuple.Create("addCommandItem_Click", (Action<Form>)(f => { get<TextBox>(f, "commandEdit").Text = "GO"; get<NumericUpDown>(f, "portEdit").Value = 7000;
                    get<IPAddressTextBox>(f, "ipEdit").Value = "10.0.0.9"; get<NumericUpDown>(f, "waitTimeEdit").Value = 250; }),
                    "Text=GO,IPAddress=10.0.0.9,Port=7000,Protocol=TCP,WaitTime=250", ""),
                Tuple.Create("addCommandItem_Click", (Action<Form>)(f => { get<TextBox>(f, "commandEdit").Text = "GO"; pick(f, "destCombo", n); get<RadioButton>(f, "udpRadio").Checked = true; }),
                    "Text=GO,Port=7262,Protocol=UDP", "3:" + device),
                Tuple.Create("addPauseItem_Click", (Action<Form>)(f => get<NumericUpDown>(f, "durationEdit").Value = 2500), "Duration=2500", ""),
                Tuple.Create("addSysCmdItem_Click", (Action<Form>)(f => get<TextBox>(f, "commandEdit").Text = "lights on"), "Text=lights on", ""),
                Tuple.Create("addPlayAudioSequenceItem_Click", (Action<Form>)(f => { pick(f, "sequenceCombo", n); set(f, "destinations", zones); }), "SequenceId=" + seq, "1:" + zone),
                Tuple.Create("addIntercomItem_Click", (Action<Form>)(f => { pick(f, "sourceCombo", n); set(f, "destinations", devices); }), "SourceId=" + device, "3:" + device),
                Tuple.Create("addPAItem_Click", (Action<Form>)(f => { pick(f, "sourceCombo", n); set(f, "destinations", zones); }), "SourceId=" + device, "1:" + zone),
                Tuple.Create("addEmailActionItem_Click", (Action<Form>)(f => pick(f, "listCombo", n)), "EmailListId=" + list, ""),
            };
            using (EditActionsForm form = new EditActionsForm())
            {
                form.Show();
                // Each kind is added under n plus its index, so n + 4 is the audio sequence action
                // and n + 2 the pause, which later steps select.
                for (int i = 0; i < kinds.Length; i++)
                {
                    driving(f => { get<TextBox>(f, "nameEdit").Text = n + i; kinds[i].Item2(f); ok(f); }, () => call(form, kinds[i].Item1));
                    // Params are compared in stored order. The TCP command stores address, port,
                    // protocol and wait time. The UDP command sent to a device stores no address,
                    // and port 7262, the same number as the device's itccontrolport.
                    Assert.Equal(kinds[i].Item3 + "|" + kinds[i].Item4, stored(n + i));
                }
                // Both command entries share kind 0; the other six kinds follow as 1 to 6 in list
                // order.
                Assert.Equal(new[] { 0, 0, 1, 2, 3, 4, 5, 6 }, Enumerable.Range(0, kinds.Length).Select(i => kind(n + i)));

                selectGrid(form, "grid", n + 4);
                // Testing the audio sequence action must leave an entry of kind action, named by
                // the action's id, in the status that StatusCommand reports.
                call(form, "testBttn_Click");
                Assert.Contains(new StatusCommand().status.actions, a => a.kind == "action" && a.name == id(n + 4).ToString());

                // The duplicate's destinations are replaced by the device list, so the copy keeps
                // the sequence but stores a device link instead of the zone.
                driving(f => { get<TextBox>(f, "nameEdit").Text = n + "d"; set(f, "destinations", devices); ok(f); }, () => call(form, "duplicateBttn_Click"));
                Assert.Equal("SequenceId=" + seq + "|3:" + device, stored(n + "d"));
                selectGrid(form, "grid", n + 2);
                // Editing the pause action stores the new duration and still no destinations.
                driving(f => { get<NumericUpDown>(f, "durationEdit").Value = 3000; ok(f); }, () => call(form, "editBttn_Click"));
                Assert.Equal("Duration=3000|", stored(n + 2));
                selectGrid(form, "grid", n + "d");
                Assert.Equal(new[] { string.Format(res("dlg_ConfirmDeleteAction"), n + "d") }, Ui.answering(true, () => call(form, "deleteBttn_Click")));
                Assert.Null(stored(n + "d"));

                long trig;
                // A trigger whose script holds the pause action puts that action in use.
                Assert.True(DB.addTrigger(n, "", true, new List<long> { id(n + 2) }, out trig));
                selectGrid(form, "grid", n + 2);
                Assert.Equal(new[] { res("err_ActionInUse") }, Ui.answering(true, () => call(form, "deleteBttn_Click")));
                Assert.NotNull(stored(n + 2));
            }
        }

        [Fact]
        public void groupAddedWithUsersLetsThemLogInAndAdministratorsCannotBeDeleted()
        {
            string n = uid("Grp");
            // Letter appended to each user name added to the group: a first, then b.
            char next = 'a';
            using (EditUserGroupsForm form = new EditUserGroupsForm())
            {
                form.Show();
                selectGrid(form, "grid", "Administrators");
                // Administrators cannot be deleted: the delete button is off, and the Delete key
                // shows no message at all.
                Assert.False(get<ToolStripButton>(form, "deleteBttn").Enabled);
                Assert.Empty(Ui.answering(false, () => call(form, "grid_DeleteKeyDown")));
                bool locked = false;
                driving(f =>
                {
                    // The admin row is matched by the user name column rather than col_Name. Its
                    // delete button, the group name box and the permissions panel are all expected
                    // to be disabled.
                    selectGrid(f, "userGrid", "admin", "col_UserName");
                    locked = !get<ToolStripButton>(f, "userDeleteBttn").Enabled && !get<TextBox>(f, "nameEdit").Enabled && !get<Panel>(f, "permissionsPanel").Enabled;
                    f.Close();
                }, () => call(form, "editBttn_Click"));
                Assert.True(locked);

                // EditUserForm opens once per userAddBttn click and takes the names n + "a" and n
                // + "b" with the same password; the other branch fills in the group form.
                driving(f =>
                {
                    if (f is EditUserForm)
                    {
                        get<TextBox>(f, "userNameEdit").Text = n + next++;
                        get<TextBox>(f, "passwordEdit").Text = get<TextBox>(f, "password2Edit").Text = "pw1";
                        ok(f);
                        return;
                    }
                    get<TextBox>(f, "nameEdit").Text = n;
                    get<CheckBox>(f, "canManageUsersCheck").Checked = false;
                    call(f, "userAddBttn_Click");
                    call(f, "userAddBttn_Click");
                    ok(f);
                }, () => call(form, "addBttn_Click"));
                user u;
                usergroup g;
                // Logging in as the second user shows that the user and its group were stored.
                // Bells and exiting stay allowed while managing users was turned off.
                Assert.True(DB.userOKToLogin(n + "b", "pw1", out u, out g));
                Assert.Equal(n, g.name);
                Assert.False(g.canmanageusers);
                Assert.True(g.canusebells && g.canexitapplication);

                // An administrator sets the first user's password; both users are then removed and
                // the group deleted.
                selectGrid(form, "grid", n);
                // changeUserPasswordBttn opens EditPasswordForm for the first user, as the later
                // login of n + "a" with pw2 shows.
                driving(f =>
                {
                    if (f is EditPasswordForm)
                    {
                        get<TextBox>(f, "passwordEdit").Text = get<TextBox>(f, "password2Edit").Text = "pw2";
                        ok(f);
                        return;
                    }
                    call(f, "changeUserPasswordBttn_Click");
                    ok(f);
                }, () => call(form, "editBttn_Click"));
                Assert.True(DB.userOKToLogin(n + "a", "pw2", out u, out g));

                selectGrid(form, "grid", n);
                // Each userDeleteBttn click asks to confirm one user: n + "a" first, then n + "b".
                Assert.Equal(new[] { string.Format(res("dlg_ConfirmDeleteUser"), n + "a"), string.Format(res("dlg_ConfirmDeleteUser"), n + "b") },
                    driving(f => { call(f, "userDeleteBttn_Click"); call(f, "userDeleteBttn_Click"); ok(f); }, () => call(form, "editBttn_Click")));
                Assert.False(DB.userExists(n + "a") || DB.userExists(n + "b"));
                selectGrid(form, "grid", n);
                // The emptied group is deleted once the confirmation is answered yes.
                Ui.answering(true, () => call(form, "deleteBttn_Click"));
                Assert.False(DB.userGroupExists(n));
            }
        }

        // Presses OK; a dialog that refuses stays open and is then cancelled.
        static void ok(Form f)
        {
            press(f);
            if (f.DialogResult == DialogResult.None)
                f.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Clicks OK only. Callers that expect a refusal use press, while ok also cancels a dialog
        /// that stayed open.
        /// </summary>
        static void press(Form f)
        {
            get<Button>(f, "okBttn").PerformClick();
        }

        /// <summary>
        /// Passing null addresses leaves the address, reply-to and body fields as the dialog filled
        /// them, which is how a duplicate keeps its copied values.
        /// </summary>
        static void emailForm(Form f, string name, string addresses)
        {
            get<TextBox>(f, "nameEdit").Text = name;
            if (addresses != null)
            {
                get<TextBox>(f, "addressesEdit").Text = addresses;
                get<TextBox>(f, "replyToEdit").Text = "office@x.org";
                get<TextBox>(f, "bodyEdit").Text = "Hello";
            }
            ok(f);
        }

        /// <summary>
        /// Selects the action by its exact text in the available list and adds it, so calls append
        /// in call order.
        /// </summary>
        static void scriptAdd(Form f, string action)
        {
            ListBox available = get<ListBox>(f, "availableList");
            available.SelectedIndex = available.FindStringExact(action);
            call(f, "addBttn_Click");
        }

        /// <summary>
        /// FindStringExact returns -1 when no item matches, and setting -1 clears the selection
        /// instead of failing.
        /// </summary>
        static void pick(Form f, string combo, string text)
        {
            ComboBox c = get<ComboBox>(f, combo);
            c.SelectedIndex = c.FindStringExact(text);
        }

        /// <summary>
        /// Docks the view into host and shows it; disposing the host frees NotificationCentre.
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
        /// Clears every selected item first, so only name ends up selected.
        /// </summary>
        static void selectListed(Control v, string name)
        {
            ListBox box = get<ListBox>(v, "emailListBox");
            box.SelectedItems.Clear();
            box.SelectedIndex = box.FindStringExact(name);
        }

        /// <summary>
        /// Single throws unless exactly one row holds name in the given column, so names must be
        /// unique within the grid.
        /// </summary>
        static void selectGrid(Control v, string grid, string name, string column = "col_Name")
        {
            DataGridView g = get<DataGridView>(v, grid);
            g.ClearSelection();
            g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[column].Value == name).Selected = true;
        }

        static List<ListViewItem> buttonRows(Form f)
        {
            return get<ListView>(f, "buttonList").Items.Cast<ListViewItem>().ToList();
        }

        /// <summary>
        /// Selects only the row whose caption column (index 1) matches and deselects every other
        /// row.
        /// </summary>
        static void selectRow(Form f, string caption)
        {
            foreach (ListViewItem item in buttonRows(f))
                item.Selected = item.SubItems[1].Text == caption;
        }

        /// <summary>
        /// The row is written directly through the data context instead of through DB; the id is
        /// read after SubmitChanges has stored it.
        /// </summary>
        static long newSequence(string name)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                audiosequence s = new audiosequence { name = name, priority = 1, repeats = 1 };
                db.audiosequences.InsertOnSubmit(s);
                db.SubmitChanges();
                return s.id;
            }
        }

        static long newDevice(string name)
        {
            // The device is an intercom whose control port is 7262.
            device d = new device { devicename = name, ipaddress = "10.200.0.1", isintercom = true, itccontrolport = 7262 };
            Assert.True(DB.addDevice(d));
            return d.id;
        }

        static long newAction(string name)
        {
            long id;
            // A pause of 100 with no destinations is enough for a trigger script to hold.
            Assert.True(DB.addAction(name, "", ActionKind.pause, new ParamList(ParamName.Duration, 100), null, out id));
            return id;
        }

        static string emailList(string name)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                emaillist l = db.emaillists.SingleOrDefault(x => x.name == name);
                // Returns null when no list has the name; otherwise the addresses, body and
                // reply-to address joined by bars.
                return l == null ? null : l.addresses + "|" + l.body + "|" + l.relyaddress;
            }
        }

        // Caption|iconindex|description of the buttons in the category, by ordering.
        static string[] buttons(string category)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.buttons.Where(b => b.category == category).OrderBy(b => b.ordering).ToList()
                    .Select(b => b.caption + "|" + b.iconindex + "|" + b.description).ToArray();
        }

        // The trigger's action ids in script order, or null when there is no such trigger.
        static long[] triggerActions(string name)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                trigger t = db.triggers.SingleOrDefault(x => x.name == name);
                return t == null ? null : t.triggeractionlinks.OrderBy(l => l.ordering).Select(l => l.actionid).ToArray();
            }
        }

        static long id(string action)
        {
            // Single throws when no action, or more than one, has this name.
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.actions.Single(a => a.name == action).id;
        }

        static int kind(string action)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.actions.Single(a => a.name == action).kind;
        }

        // name=value params in stored order | destkind:destid links, or null when there is no such action.
        static string stored(string action)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                action a = db.actions.SingleOrDefault(x => x.name == action);
                return a == null ? null : string.Join(",", a.actionparams.OrderBy(p => p.id).Select(p => p.name + "=" + p.value))
                    + "|" + string.Join(",", a.actiondestlinks.Select(l => l.destkind + ":" + l.destid));
            }
        }

        static readonly ResourceManager resources = new ResourceManager("Conductor.Properties.Resources", typeof(DB).Assembly);

        static string res(string name)
        {
            return resources.GetString(name);
        }

        /// <summary>
        /// The field is looked up by field() on the object's type or any base type.
        /// </summary>
        static T get<T>(object o, string name)
        {
            return (T)field(o, name).GetValue(o);
        }

        static void set(object o, string name, object value)
        {
            field(o, name).SetValue(o, value);
        }

        static FieldInfo field(object o, string name)
        {
            // GetField with NonPublic does not return private fields declared on base types, so
            // the loop climbs the hierarchy until a type declares the name.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (fi != null)
                    return fi;
            }
            // A name no type in the chain declares fails with the object's type name and the field
            // name.
            throw new MissingFieldException(o.GetType().Name, name);
        }

        // Calls a private method: an event handler when no arguments are given.
        static void call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            // A handler with two parameters that is called without arguments gets (null,
            // EventArgs.Empty); every other call passes args as given.
            m.Invoke(o, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
        }
    }
}
