/*
 * Starts MainForm and related forms as the program does and answers their dialogs from a timer,
 * checking login, permissions, option saving, status-bar updates, connection loss, emergency
 * alerts and the notes editor against the test database and server. start shows the form while the
 * timer fills each ConnectionEditorForm until a user is logged in. login presets AppOptions so
 * that no dialog appears, and finish closes the form and resets the static state (pollers,
 * NotificationCentre, AppOptions) that the next test depends on. Users get random names from tag,
 * exec changes flags in SQL, and private members are reached through get, call and setStatic.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Linq;
using Devart.Data.PostgreSql;
using ServerInterface;
using Solmevo.Utility;
using Xunit;

namespace Conductor.Tests
{
    /// <summary>
    /// The main window and the text notes editor: MainForm started as Program.Main starts
    /// it, its connection and password dialogs answered as a user would, and the pieces it joins.
    /// </summary>
    [Collection("db")]
    public class MainTests
    {
        /// <summary>
        /// Taken once from AppOptions.currentServer when the class is first used; finish puts it
        /// back there and login reinstalls it as the only server.
        /// </summary>
        static readonly AppOptions.ServerInfo server = testServer();

        [Fact]
        public void firstStartConnectsThroughTheDialogAndLaterStartsFromTheSavedFile()
        {
            // With no servers and no stored login, the first start must open the connection
            // dialog, where fill adds the test server.
            AppOptions.servers.Clear();
            AppOptions.lastSelectedServer = AppOptions.userName = AppOptions.userPassword = "";
            int dialogs;
            MainForm f = start("admin", "admin", out dialogs);
            try
            {
                // Exactly one dialog means admin got in on the first try.
                Assert.Equal(1, dialogs);
                Assert.True(get<CGradientBttn>(f, "bellsBttn").Visible && get<CGradientBttn>(f, "systemOptionsBttn").Visible);
                // The saved file holds the user, the encrypted password and the server port that
                // the second start reads.
                XElement o = options();
                Assert.Equal("admin", o.Element("userName").Value);
                Assert.Equal(Crypto.encrypt("admin"), o.Element("userPassword").Value);
                Assert.Equal(server.dbServerPort.ToString(), o.Element("Servers").Element("Server").Element("DBServerPort").Value);
            }
            finally
            {
                finish(f);
            }

            // State is cleared again and reloaded from the file, so a start with no dialog shows
            // the saved login was enough.
            AppOptions.servers.Clear();
            AppOptions.lastSelectedServer = AppOptions.userName = AppOptions.userPassword = "";
            AppOptions.load();
            f = start("admin", "admin", out dialogs);
            finish(f);
            Assert.Equal(0, dialogs);
        }

        [Fact]
        public void loginRefusesWrongPasswordDisabledUserAndOtherSchemaVersion()
        {
            string name = newUser("pw");
            user u;
            usergroup g2;
            // Refused cases are a wrong password and the same user once enabled is set false.
            Assert.True(DB.userOKToLogin(name, "pw", out u, out g2));
            Assert.False(DB.userOKToLogin(name, "wrong", out u, out g2));
            exec("UPDATE users SET enabled = false WHERE name = '" + name + "'");
            Assert.False(DB.userOKToLogin(name, "pw", out u, out g2));

            // Version 5 must make DB.open throw; finally restores 6 even if the assert fails, and
            // the last open shows the database opens again.
            exec("UPDATE versions SET schemaversion = 5");
            try
            {
                Assert.Throws<InvalidDBStructureException>(() => DB.open());
            }
            finally
            {
                exec("UPDATE versions SET schemaversion = 6");
            }
            DB.open();
        }

        [Fact]
        public void logoutThenAnotherUserSeesOnlyTheButtonsHisGroupAllows()
        {
            // A user whose group may only ring bells, logged in after the admin logs out.
            string name = newUser("op");
            MainForm f = login("admin", "admin");
            try
            {
                bool locked = false;
                // When the connection dialog appears after logout, a status change is fed in first
                // to check that it keeps the left panel disabled while nobody is logged in.
                answering(x =>
                {
                    if (x is ConnectionEditorForm)
                    {
                        // a server status that arrives while nobody is logged in
                        call(f, "OnStatusChange", new StatusCommand().status);
                        locked = !get<Panel>(f, "leftPanel").Enabled;
                        fill((ConnectionEditorForm)x, name, "op");
                        click(x, "okBttn");
                    }
                }, () =>
                {
                    call(f, "logoutItem_Click", null, EventArgs.Empty);
                    // Returns once the form is enabled and the status bar names the new user, or
                    // at pump's deadline.
                    pump(() => f.Enabled && get<ToolStripStatusLabel>(f, "statusLabel").Text == "User: " + name);
                });
                Assert.True(locked);
                Assert.Equal("User: " + name, get<ToolStripStatusLabel>(f, "statusLabel").Text);
                // This group sees only the bells and activity buttons, and exit and options are
                // disabled.
                Assert.True(get<CGradientBttn>(f, "bellsBttn").Visible && get<CGradientBttn>(f, "activityBttn").Visible);
                Assert.False(get<CGradientBttn>(f, "devicesBttn").Visible || get<CGradientBttn>(f, "systemOptionsBttn").Visible
                    || get<CGradientBttn>(f, "diagnosticsBttn").Visible || get<CGradientBttn>(f, "intercomBttn").Visible);
                Assert.False(get<ToolStripMenuItem>(f, "exitItem").Enabled || get<ToolStripMenuItem>(f, "optionsItem").Enabled);
            }
            finally
            {
                finish(f);
            }
        }

        [Fact]
        public void exitIsRefusedWithoutPermissionAndSavesTheWindowWithIt()
        {
            string name = newUser("ex");
            MainForm f = login(name, "ex");
            try
            {
                // Closing without exit permission shows one refusal and leaves the window open.
                List<string> shown = Ui.answering(true, () => f.Close());
                Assert.Equal(new[] { text("err_NoPermissionToExitApp") }, shown);
                Assert.True(f.Visible);
                // Once the group may exit, Close disposes the form and the options file gains a
                // MainForm window size.
                exec("UPDATE usergroups SET can_exit_application = true WHERE name = '" + name + "'");
                f.Close();
                Assert.True(f.IsDisposed);
                Assert.NotNull(options().Element("WindowSizes").Element("MainForm"));
            }
            finally
            {
                // finish skips closing an already disposed form but still resets the shared state.
                finish(f);
            }
        }

        [Fact]
        public void forcedPasswordChangeRefusesWrongCurrentWritesTheNewOneAndKeepsTheStoredLogin()
        {
            string name = newUser("old");
            // The user must change the password at login, and storePassword has the new one
            // written to the options file.
            exec("UPDATE users SET mustchangepswd = true WHERE name = '" + name + "'");
            AppOptions.storePassword = true;
            int tries = 0;
            bool cancellable = true;
            // Ui.answering confirms message boxes while the inner timer answers EditPasswordForm:
            // the first try gives a wrong current password, the second the right one.
            List<string> shown = Ui.answering(true, () => answering(x =>
            {
                if (x is EditPasswordForm)
                {
                    // Recorded to check that a forced change cannot be cancelled.
                    cancellable = get<Button>(x, "cancelBttn").Enabled;
                    get<TextBox>(x, "currentEdit").Text = ++tries == 1 ? "wrong" : "old";
                    get<TextBox>(x, "passwordEdit").Text = get<TextBox>(x, "password2Edit").Text = "new";
                    click(x, "okBttn");
                }
            }, () => finish(login(name, "old"))));
            Assert.Equal(new[] { text("err_CurrentPasswordIncorrect") }, shown);
            Assert.False(cancellable);
            // The options file and the users row both hold the encrypted new password, and the
            // must-change flag is cleared.
            Assert.Equal(Crypto.encrypt("new"), options().Element("userPassword").Value);
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                user u = db.users.Single(x => x.name == name);
                Assert.Equal(Crypto.encrypt("new"), u.password);
                Assert.False(u.mustchangepswd);
            }
            // Reloading the file and starting with the new password must open no dialog.
            AppOptions.load();
            int dialogs;
            finish(start(name, "new", out dialogs));
            Assert.Equal(0, dialogs);
        }

        [Fact]
        public void localOptionsAreWrittenToTheOptionsFileAndAnnounced()
        {
            int announced = 0;
            // Counts OnLocalOptionsChange events raised while the options dialog is accepted.
            NotificationCentre.LocalOptionsChangedEventHandler h = (s, e) => announced++;
            NotificationCentre.global.OnLocalOptionsChange += h;
            using (MainForm f = new MainForm())
            {
                // CreateControl makes handles without showing the form, enough for its handlers to
                // run.
                f.CreateControl();
                List<string> shown = Ui.answering(true, () => answering(x =>
                {
                    if (x is OptionsForm)
                    {
                        get<CheckBox>(x, "showAttributesCheck").Checked = false;
                        get<CheckBox>(x, "disconnectDlgCheck").Checked = false;
                        // Index 1 is expected to save zoomLevel 2 and bring up the zoom-change
                        // message.
                        get<ComboBox>(x, "zoomLevelCombo").SelectedIndex = 1;
                        click(x, "okBttn");
                    }
                }, () => call(f, "optionsItem_Click", null, EventArgs.Empty)));
                Assert.Equal(new[] { text("dlg_ZoomLevelChange") }, shown);
            }
            // The handler is removed before save() below, so the single counted event comes from
            // the dialog.
            NotificationCentre.global.OnLocalOptionsChange -= h;
            // The file is read before the in-memory options are put back and saved, so the checks
            // see what the dialog wrote.
            XElement o = options();
            AppOptions.showAttributes = AppOptions.showDisconnectNotice = true;
            AppOptions.zoomLevel = 1;
            AppOptions.save();
            Assert.Equal(1, announced);
            Assert.Equal(new[] { "false", "false", "2" }, new[] { "showAttributes", "showDisconnectNotice", "zoomLevel" }.Select(n => o.Element(n).Value));
        }

        [Fact]
        public void missingAudioToolIsHiddenInTheMenuAndReportedByTheAudioDialogs()
        {
            using (MainForm f = new MainForm())
            {
                f.CreateControl();
                // MainForm_Load is called directly; with no audio tool found, the menu item must
                // not be Available.
                call(f, "MainForm_Load", null, EventArgs.Empty);
                Assert.False(get<ToolStripMenuItem>(f, "audioToolsItem").Available);
            }
            // The hub is freed between the two parts, as finish does after a form is done.
            NotificationCentre.free();
            foreach (Form form in new Form[] { new ManageAudioFilesForm(), new EditAudioSequenceStepForm() })
                using (form)
                {
                    // Each audio form, given a file name, is expected to report that it cannot
                    // open the file.
                    List<string> shown = Ui.answering(true, () => call(form, "showAudioTools", "music.mp3"));
                    Assert.Equal(new[] { text("err_CannotOpenFile") }, shown);
                }
        }

        [Fact]
        public void aboutShowsTheLicenceState()
        {
            // With licenseExpireCnt at 0, the About form's label must show state_LicenseCount0.
            setStatic("licenseExpireCnt", 0);
            string licence = null;
            using (MainForm f = new MainForm())
                answering(x => { if (x is AboutForm) { licence = get<Label>(x, "licenseLabel").Text; x.Close(); } },
                    () => call(f, "aboutItem_Click", null, EventArgs.Empty));
            Assert.Equal(text("state_LicenseCount0"), licence);
        }

        [Fact]
        public void statusBarCountsActivityAndDevicesAndJumpsToTheirViews()
        {
            MainForm f = login("admin", "admin");
            ExecuteButtonCommand bell = new ExecuteButtonCommand(1);
            // A bell action runs on the server; its session is stopped in finally.
            bell.send();
            try
            {
                // The expected text is built from the server's own current bells count.
                string bells = "Bells: " + new StatusCommand().status.bellsRinging;
                pump(() => get<ToolStripStatusLabel>(f, "bellsStatusLabel").Text == bells);
                Assert.Equal(bells, get<ToolStripStatusLabel>(f, "bellsStatusLabel").Text);
                Type devices = poller("DeviceBackgroundUpdater");
                // Forces a status update on the device poller's global instance.
                devices.GetMethod("forceStatusUpdate").Invoke(devices.GetProperty("global").GetValue(null), null);
                // "0/" and the device count, so no device is expected online.
                string count = "0/" + DB.deviceCount();
                pump(() => get<ToolStripStatusLabel>(f, "deviceOnlineStatusLabel").Text == count);
                Assert.Equal(count, get<ToolStripStatusLabel>(f, "deviceOnlineStatusLabel").Text);

                // Each status-bar click must select its view, seen in lastSelectedViewItem.
                call(f, "statusBarActivityClick", null, EventArgs.Empty);
                Assert.Same(get<object>(f, "activityView"), get<object>(f, "lastSelectedViewItem"));
                call(f, "deviceOnlineStatusLabel_Click", null, EventArgs.Empty);
                Assert.Same(get<object>(f, "devicesView"), get<object>(f, "lastSelectedViewItem"));
            }
            finally
            {
                new StopProcessCommand(bell.sessionId).send();
                finish(f);
            }
        }

        [Fact]
        public void licenceNoticeShowsAndALostConnectionLocksTheWindowUntilItReturns()
        {
            // With licenseExpireCnt at -1, the first status change is expected to show the
            // lapsing-licence notice.
            setStatic("licenseExpireCnt", -1);
            AppOptions.showDisconnectNotice = true;
            using (MainForm f = new MainForm())
            {
                f.CreateControl();
                call(f, "OnStatusChange", new StatusCommand().status);
                ModelessMessageForm notice = get<ModelessMessageForm>(f, "modelessMessageForm");
                Assert.Equal(text("warn_LicenseLapsing"), notice.labelText);
                click(notice, "okBttn");

                // The notice field is read again after a connection-error status, which must show
                // the no-connection text and disable the left panel.
                call(f, "OnStatusChange", new StatusCommand.Status { errorCode = APIMessage.ErrorCodes.ConnectionError });
                notice = get<ModelessMessageForm>(f, "modelessMessageForm");
                Assert.True(notice.Visible);
                Assert.Equal(text("err_NoServerConnection"), notice.labelText);
                Assert.False(get<Panel>(f, "leftPanel").Enabled);

                // A normal status then closes and clears the notice and re-enables the panel.
                call(f, "OnStatusChange", new StatusCommand().status);
                Assert.True(notice.IsDisposed);
                Assert.Null(get<ModelessMessageForm>(f, "modelessMessageForm"));
                Assert.True(get<Panel>(f, "leftPanel").Enabled);
            }
        }

        [Fact]
        public void notesPanelShowsTheChosenNoteTogglesAndReportsALinkItCannotOpen()
        {
            long id;
            // The topic is added under a random name and deleted by id at the end.
            Assert.True(DB.addTopic("Note" + tag(), @"{\rtf1 Meet at gate B}", "Meet at gate B", 99, out id));
            using (MainForm f = new MainForm())
            {
                f.CreateControl();
                call(f, "MainForm_Load", null, EventArgs.Empty);
                // Announcing an InfoTopics change makes the form reload topicList, so the new
                // topic can be selected by id.
                NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.InfoTopics);
                ListBox list = get<ListBox>(f, "topicList");
                list.SelectedItem = list.Items.Cast<RecordData>().Single(r => r.id == id);
                Assert.Equal("Meet at gate B", get<RichTextBox>(f, "topicViewer").Text.Trim());

                Panel panel = get<Panel>(f, "infoPanel");
                // A width over 1 counts as open; one toggle must flip it either way.
                bool open = panel.Width > 1;
                f.toggleInfoPanel();
                Assert.NotEqual(open, panel.Width > 1);

                // The link points to a path that does not exist; each message shown must be the
                // cannot-open text, and an empty list also passes.
                List<string> shown = Ui.answering(true, () => call(f, "topicViewer_LinkClicked", null, new LinkClickedEventArgs("/nonexistent/plan.pdf")));
                Assert.All(shown, m => Assert.Equal(text("err_CannotOpenFile"), m));
            }
            NotificationCentre.free();
            DB.deleteTopic(id);
        }

        [Fact]
        public void emergencyBannerShowsWhileTheAlertRunsAndItsStopEndsIt()
        {
            MainForm f = login("admin", "admin");
            try
            {
                ExecuteButtonCommand alert = new ExecuteButtonCommand(1);
                alert.send();
                // The alert is announced with the started action's session id and a name.
                NotificationCentre.global.emergencyAlertInitiated(alert.sessionId, "Fire");
                Panel strip = get<Panel>(f, "emergencyPanel");
                CEmergencyAlertPanel banner = strip.Controls.OfType<CEmergencyAlertPanel>().Single();
                Assert.True(strip.Visible);
                Assert.Equal("Emergency Alert In Progress: Fire", get<Label>(banner, "label").Text);

                // A status while the action still runs must leave the banner up.
                call(f, "OnStatusChange", new StatusCommand().status);
                Assert.False(banner.IsDisposed);

                // The stop button ends the action on the server; the next status removes the
                // banner and hides the strip.
                click(banner, "stopBttn");
                Assert.DoesNotContain(new StatusCommand().status.actions, a => a.id == alert.sessionId);
                call(f, "OnStatusChange", new StatusCommand().status);
                Assert.True(banner.IsDisposed && !strip.Visible);

                // With canStopActivity off, a new banner for id -1 hides its stop button; finish
                // turns the flag back on.
                AppOptions.canStopActivity = false;
                NotificationCentre.global.emergencyAlertInitiated(-1, "Drill");
                Assert.False(get<Button>(strip.Controls.OfType<CEmergencyAlertPanel>().Single(), "stopBttn").Visible);
            }
            finally
            {
                finish(f);
            }
        }

        [Fact]
        public void notesEditorAddsEditsAndDeletesNotesAndAnnouncesTheChange()
        {
            string name = "Note" + tag();
            int announced = 0;
            // Only changes to the InfoTopics table are counted.
            NotificationCentre.DatabaseChangedEventHandler h = (s, e) => announced += e.tablesChanged == NotificationCentre.DBTable.InfoTopics ? 1 : 0;
            NotificationCentre.global.OnDatabaseChange += h;
            using (ManageInfoForm m = new ManageInfoForm())
            {
                m.Show();
                string typed = "";
                List<string> shown = Ui.answering(true, () => answering(x =>
                {
                    if (x is EditTopicForm)
                    {
                        // First tick: the name is empty, so OK brings up the name-required
                        // message, and typed is set so the next tick, with the dialog still open,
                        // fills the real name.
                        get<TextBox>(x, "nameEdit").Text = typed;
                        get<RichTextBox>(x, "topicEdit").Text = "Exit by stair 2";
                        typed = name;
                        click(x, "okBttn");
                    }
                }, () => item(m, "addBttn").PerformClick()));
                Assert.Equal(new[] { text("err_TopicNameRequired") }, shown);
                Assert.Equal("Exit by stair 2", topic(name).plaintext.Trim());

                // Editing renames the topic, so the old name disappears and the new one exists.
                typed = name + "b";
                answering(x => { if (x is EditTopicForm) { get<TextBox>(x, "nameEdit").Text = typed; click(x, "okBttn"); } },
                    () => item(m, "editBttn").PerformClick());
                Assert.Null(topic(name));
                Assert.NotNull(topic(name + "b"));

                // Declining the delete prompt keeps the topic; confirming removes it.
                Ui.answering(false, () => item(m, "deleteBttn").PerformClick());
                Assert.NotNull(topic(name + "b"));
                Ui.answering(true, () => item(m, "deleteBttn").PerformClick());
                Assert.Null(topic(name + "b"));
                click(m, "okBttn");
            }
            NotificationCentre.global.OnDatabaseChange -= h;
            // One InfoTopics change is counted across the add, edit, delete and final OK.
            Assert.Equal(1, announced);
        }

        // Logs in silently, as a later start does from a saved options file with a stored password.
        static MainForm login(string name, string password)
        {
            AppOptions.servers.Clear();
            AppOptions.servers.Add(server);
            AppOptions.lastSelectedServer = server.name;
            AppOptions.userName = name;
            AppOptions.userPassword = password;
            int dialogs;
            MainForm f = start(name, password, out dialogs);
            // The preset name and password must log in with no dialog.
            Assert.Equal(0, dialogs);
            return f;
        }

        // Shows MainForm as Program.Main does and answers each connection dialog with the test server and
        // the given user (the administrator after three refusals, whose messages are confirmed) until a
        // user is logged in.
        static MainForm start(string name, string password, out int dialogs)
        {
            MainForm f = new MainForm();
            int shown = 0;
            answering(x =>
            {
                if (x is ConnectionEditorForm)
                {
                    // Dialogs one to three use the given login and later ones admin/admin, so a
                    // refused login cannot loop; the assert below then reports the wrong user.
                    bool refused = ++shown > 3;
                    fill((ConnectionEditorForm)x, refused ? "admin" : name, refused ? "admin" : password);
                    click(x, "okBttn");
                }
                else if (x is MessageDetailForm && !Application.OpenForms.OfType<EditPasswordForm>().Any())
                    x.DialogResult = DialogResult.OK;
            }, () =>
            {
                f.Show();
                // Returns once the form is enabled and the status bar names AppOptions.userName,
                // or after 30 seconds.
                pump(() => f.Enabled && get<ToolStripStatusLabel>(f, "statusLabel").Text == "User: " + AppOptions.userName);
            });
            // Counts the connection dialogs shown, 0 for a silent login.
            dialogs = shown;
            Assert.Equal("User: " + name, get<ToolStripStatusLabel>(f, "statusLabel").Text);
            return f;
        }

        static void fill(ConnectionEditorForm c, string name, string password)
        {
            // The server is added only when the list is empty; storePasswordCheck keeps the login
            // in the options file for the next start.
            if (get<ListBox>(c, "serverList").Items.Count == 0)
            {
                click(c, "addServerBttn");
                get<TextBox>(c, "nameEdit").Text = server.name;
                get<ComboBox>(c, "dbAddressCombo").Text = server.dbServerAddress;
                get<NumericUpDown>(c, "dbPortEdit").Value = server.dbServerPort;
                get<TextBox>(c, "dbLoginEdit").Text = server.dbServerLogin;
                get<TextBox>(c, "dbPasswordEdit").Text = server.dbServerPassword;
                get<TextBox>(c, "serverAddressEdit").Text = server.conductorServerAddress;
                get<CheckBox>(c, "storePasswordCheck").Checked = true;
            }
            get<TextBox>(c, "userNameEdit").Text = name;
            get<TextBox>(c, "passwordEdit").Text = password;
        }

        // Closes the window (its user may now exit), drops the status pollers that closing stopped so the
        // next use starts new ones, and puts the tests' server and the administrator's rights back.
        static void finish(MainForm f)
        {
            if (!f.IsDisposed)
            {
                // Grants exit to the current user's group so Close is not refused.
                exec("UPDATE usergroups SET can_exit_application = true FROM users WHERE users.groupid = usergroups.id AND users.name = '" + AppOptions.userName + "'");
                f.Close();
                f.Dispose();
            }
            foreach (string name in new[] { "ActivityBackgroundUpdater", "DeviceBackgroundUpdater" })
                poller(name).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            foreach (Form notice in Application.OpenForms.OfType<ModelessMessageForm>().ToList())
                notice.Close();
            NotificationCentre.free();
            // Puts back the server and rights that tests may have changed.
            AppOptions.currentServer = server;
            AppOptions.userName = "admin";
            AppOptions.showMapsButton = AppOptions.showInfoButton = AppOptions.canStopActivity = AppOptions.canChangeSystemOptions = true;
        }

        static Type poller(string name)
        {
            return typeof(MainForm).Assembly.GetType("Conductor." + name);
        }

        // A user of a group of its own that may only ring bells.
        static string newUser(string password)
        {
            string name = "u" + tag();
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                usergroup g = new usergroup { name = name, canusebells = true };
                g.users.Add(new user { name = name, password = Crypto.encrypt(password), enabled = true });
                db.usergroups.InsertOnSubmit(g);
                db.SubmitChanges();
            }
            return name;
        }

        static infotopic topic(string name)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.infotopics.SingleOrDefault(t => t.name == name);
        }

        static ToolStripItem item(Form f, string name)
        {
            // Finds the toolbar anywhere in the form and returns its item by name.
            return f.Controls.Find("toolbar", true).OfType<ToolStrip>().Single().Items[name];
        }

        static XElement options()
        {
            // Returns the Options element of the user's options file; loading throws if the file
            // is absent.
            return XDocument.Load(Path.Combine(AppOptions.userDataPath(), "conductor.options")).Root.Element("Options");
        }

        static AppOptions.ServerInfo testServer()
        {
            // Fails early without a configured test database.
            Assert.NotEmpty(TestDb.ConnectionString);
            return AppOptions.currentServer;
        }

        static string text(string key)
        {
            // Expected texts come from the program's own resources, so the checks follow its
            // wording.
            return new ResourceManager("Conductor.Properties.Resources", typeof(MainForm).Assembly).GetString(key);
        }

        static string tag()
        {
            // The first 8 hex digits of a new GUID, keeping names unique across runs.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // Runs action while a timer hands the topmost visible dialog (not yet closing) to answer.
        static void answering(Action<Form> answer, Action action)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Takes the last-opened visible form, skipping MainForm and modeless notices; one
                // whose DialogResult is already set is closing and is left alone.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !(x is ModelessMessageForm) && !(x is MainForm));
                if (top != null && top.DialogResult == DialogResult.None)
                    answer(top);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        static void pump(Func<bool> done)
        {
            // Pumps messages every 5 ms until done holds or 30 seconds pass; it returns without
            // failing at the deadline.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        static void click(Control c, string button)
        {
            get<Button>(c, button).PerformClick();
        }

        static T get<T>(object o, string field)
        {
            // Unlike the reader in DiagTests, this one also finds public fields.
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static void setStatic(string field, object value)
        {
            // Sets a private static field on MainForm.
            typeof(MainForm).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
        }

        static object call(object o, string method, params object[] args)
        {
            // Finds a private instance method by name; args pass straight through, e.g. a null
            // sender and EventArgs for handlers.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        static void exec(string sql)
        {
            using (PgSqlConnection c = new PgSqlConnection(TestDb.ConnectionString))
            {
                c.Open();
                PgSqlCommand cmd = c.CreateCommand();
                cmd.CommandText = sql;
                // Runs a statement with no result on a direct PostgreSQL connection, closed when
                // done.
                cmd.ExecuteNonQuery();
            }
        }
    }
}
