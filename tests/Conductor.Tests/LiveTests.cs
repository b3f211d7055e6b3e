/*
 * Exercises the bell, alert, control, P.A., intercom, favourite and activity screens by hosting
 * each view in a plain Form, pressing its controls or invoking its private handlers by reflection,
 * and then reading the effects back through StatusCommand and the database. State is shared
 * through static AppOptions fields, which the constructor and some tests set. Every test inserts
 * its rows with the insert-based helpers before it creates the view it drives. Modal dialogs are
 * answered by withDialog, whose timer finds the dialog while the call that opened it is still
 * blocked. Messages written by Logger are later matched by logged.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServerInterface;
using Solmevo.Utility;
using Xunit;
using static Conductor.Tests.Ui;

namespace Conductor.Tests
{
    /// <summary>
    /// Bells, alerts, controls, P.A. and intercom calls, the zone selector's favourites and the
    /// ACTIVITY view, driven through the views as MainForm creates them; results are read from the
    /// server stand-in's status and the database.
    /// </summary>
    [Collection("db")]
    public class LiveTests
    {
        /// <summary>
        /// xUnit builds a fresh instance for every test, so this runs before each one and resets
        /// state that earlier tests may have changed.
        /// </summary>
        public LiveTests()
        {
            // Fails at once when no test database is configured, instead of failing later inside a
            // data context.
            Assert.NotNull(TestDb.ConnectionString);
            // usersWithoutAllZonesPermissionGetNoAllZonesChoices switches the user, and every log
            // message asserted below names user admin, so the user is reset here.
            AppOptions.userName = "admin";
            // Sends log messages to the test database so that logged can find them.
            Logger.logToDB("LiveTests", TestDb.ConnectionString, false);
        }

        [Fact]
        public void bellAsksForConfirmationThenStartsAProcessAndLogsIt()
        {
            // The button is created with confirm set, so pressing it must ask first.
            long id = addButton("LT Bell", ButtonKind.BellsAndAlarms, true);
            using (Form host = show(new BellsView(ButtonKind.BellsAndAlarms)))
            {
                Button bell = buttons<Button>(host, "LT Bell");
                // Declining must produce exactly this one question, and the next assertion checks
                // that no action was started.
                Assert.Equal(new[] { "Do you want to start this bell?" }, Ui.answering(false, bell.PerformClick));
                Assert.DoesNotContain(status().actions, a => a.name == id.ToString());
                Ui.answering(true, bell.PerformClick);
            }
            // Status reports a started button as an action of kind "button" whose name is the
            // button id written as text.
            Assert.Contains(status().actions, a => a.kind == "button" && a.name == id.ToString());
            Assert.True(logged("User admin started the bell 'LT Bell'."));
        }

        [Fact]
        public void emergencyAlertStartsAndAnnouncesItsBanner()
        {
            long id = addButton("LT Alert", ButtonKind.EmergencyAlerts, false);
            // Stays null if the event never fires; the assertion on its description would then
            // throw a NullReferenceException instead of failing cleanly.
            NotificationCentre.EmergencyAlertEventArgs raised = null;
            NotificationCentre.EmergencyAlertEventHandler handler = (s, e) => raised = e;
            NotificationCentre.global.OnEmergencyAlertInitiated += handler;
            using (Form host = show(new BellsView(ButtonKind.EmergencyAlerts)))
                buttons<Button>(host, "LT Alert").PerformClick();
            // The handler is removed so this test's lambda does not remain attached to the shared
            // NotificationCentre.global for later tests.
            NotificationCentre.global.OnEmergencyAlertInitiated -= handler;
            Assert.Equal("LT Alert", raised.description);
            // The process id carried by the event must match the action that the server lists for
            // this button.
            Assert.Contains(status().actions, a => a.id == raised.processId && a.name == id.ToString());
        }

        [Fact]
        public void controlToggleStartsStopsAndFollowsTheServer()
        {
            long id = addButton("LT Gate", ButtonKind.Control, false);
            using (Form host = show(new BellsView(ButtonKind.Control)))
            {
                // The view is the host's only child, because show parents it and adds nothing
                // else.
                BellsView view = (BellsView)host.Controls[0];
                CheckBox gate = buttons<CheckBox>(host, "LT Gate");
                // CheckBox has no PerformClick, so click raises its protected OnClick through
                // reflection.
                click(gate);
                // Single also proves that one press started exactly one action for this button.
                StatusCommand.Status.ActionInfo started = status().actions.Single(a => a.name == id.ToString());
                // The toggle shows checked only after the view has been given a status that
                // contains the running action.
                view.updateButtonsForActivity(status());
                Assert.True(gate.Checked);
                // A second press while checked stops the action that the first press started, and
                // the caption must stay the same.
                click(gate);
                Assert.DoesNotContain(status().actions, a => a.id == started.id);
                Assert.Equal("LT Gate", gate.Text);

                // Stopped elsewhere (e.g. ACTIVITY): the next status releases the toggle.
                click(gate);
                // Stops the process with a direct command, without going through the view.
                new StopProcessCommand(status().actions.Single(a => a.name == id.ToString()).id).send();
                // The refreshed status no longer contains the process, so the view must clear the
                // toggle itself.
                view.updateButtonsForActivity(status());
                Assert.False(gate.Checked);
                Assert.Equal("LT Gate", gate.Text);
            }
            Assert.True(logged("User admin stopped the control 'LT Gate'."));
        }

        [Fact]
        public void declinedControlConfirmationLeavesTheToggleUpAndTheNextPressAsksAgain()
        {
            long id = addButton("LT Pump", ButtonKind.Control, true);
            using (Form host = show(new BellsView(ButtonKind.Control)))
            {
                CheckBox pump = buttons<CheckBox>(host, "LT Pump");
                // Declining the single prompt must leave the toggle unchecked and start nothing.
                Assert.Single(Ui.answering(false, () => click(pump)));
                Assert.False(pump.Checked);
                Assert.DoesNotContain(status().actions, a => a.name == id.ToString());
                // The next press asks again instead of remembering the earlier refusal.
                Assert.Single(Ui.answering(true, () => click(pump)));
                Assert.True(pump.Checked);
            }
            Assert.Contains(status().actions, a => a.name == id.ToString());
        }

        [Fact]
        public void paButtonPlaysToTheZonesChosenInTheSelector()
        {
            // alwaysallzones is false, so pressing the button opens the zone selector, which is
            // accepted with its default selection.
            long id = addButton("LT Notice", ButtonKind.PA, false, false);
            using (Form host = show(new PAView()))
                withDialog<ZoneSelectorForm>(f => get<Button>(f, "okBttn").PerformClick(),
                    buttons<Button>(host, "LT Notice").PerformClick);
            Assert.Contains(status().actions, a => a.name == id.ToString());
        }

        [Fact]
        public void livePAToAllZonesRunsUntilFinishAndRefusesZonesWithoutDevices()
        {
            // A non-intercom device in its own zone, used as the P.A. microphone.
            long mic = addDevice("LT PA Mic", false);
            // A zone with no device links, used to provoke the refusal further down.
            long emptyZone = addZone("LT Empty Zone");
            // The list is replaced so that the P.A. view sees only the microphone added above.
            AppOptions.paDevices.Clear();
            AppOptions.paDevices.Add(new AppOptions.SpeakingDevice(mic, true, true));
            using (Form host = show(new PAView()))
            {
                PAView view = (PAView)host.Controls[0];
                long session = 0;
                // callAllBttn opens IntercomProgressForm modally, so the checks run inside the
                // dialog while the session is live.
                withDialog<IntercomProgressForm>(f =>
                {
                    session = f.sessionId;
                    // The session must be a P.A. session from this microphone sent to all zones.
                    Assert.Contains(status().sessions, s => s.id == session && s.kind == "pa" && s.sourceDevice == mic.ToString() && s.destAll);
                    Button talk = get<Button>(f, "clickTalkBttn");
                    // After the first talk press the form's private microphone handle must be
                    // active; the second press comes before finish.
                    talk.PerformClick();
                    Assert.True(MicInputDLL.micInput_IsActive(get<int>(f, "micHandle")));
                    talk.PerformClick();
                    get<Button>(f, "finishBttn").PerformClick();
                }, get<Button>(view, "callAllBttn").PerformClick);
                // A non-zero id proves that the dialog actually appeared and was handled.
                Assert.NotEqual(0, session);
                // Pressing finish must have ended the session on the server.
                Assert.DoesNotContain(status().sessions, s => s.id == session);

                int before = status().sessions.Count;
                // The private handler is called directly, so the test selects a grid row as a user
                // would first.
                selectRow(view, "paZonesGrid", emptyZone);
                // The one message must be the refusal, and the session count must not change.
                Assert.Equal(new[] { "The selected zone has no devices." }, Ui.answering(true, () => call(view, "callSelectedBttn_Click", null, EventArgs.Empty)));
                Assert.Equal(before, status().sessions.Count);
            }
            // Once the microphone device is deleted, Tools -> Options asks before it saves.
            Assert.True(DB.deleteDevice(mic));
            using (OptionsForm o = new OptionsForm())
            {
                o.Show();
                // The answer is no, so the options are left unsaved.
                Assert.Equal(new[] { "Some intercom or P.A. devices are not valid. Do you want to save the options anyway?" },
                    Ui.answering(false, get<Button>(o, "okBttn").PerformClick));
            }
            // Cleared so that later tests do not pick up the deleted microphone.
            AppOptions.paDevices.Clear();
            Assert.True(logged("User admin started a P.A. announcement."));
        }

        [Fact]
        public void usersWithoutAllZonesPermissionGetNoAllZonesChoices()
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                // canpaallzones is false for this group, and its single user is the one the test
                // logs in as.
                usergroup g = new usergroup { name = "LT Limited", canpaallzones = false };
                // The stored password is encrypted with Crypto.encrypt.
                g.users.Add(new user { name = "lt_limited", password = Crypto.encrypt("x"), enabled = true });
                db.usergroups.InsertOnSubmit(g);
                db.SubmitChanges();
            }
            // The constructor sets this back to admin before the next test.
            AppOptions.userName = "lt_limited";
            using (Form host = show(new PAView()))
            {
                // Both the P.A. view and the zone selector must hide their all-zones choice and
                // keep the selected-zones choice.
                Assert.False(get<Button>(host.Controls[0], "callAllBttn").Visible);
                Assert.True(get<Button>(host.Controls[0], "callSelectedBttn").Visible);
            }
            using (ZoneSelectorForm f = new ZoneSelectorForm())
            {
                f.Show();
                Assert.False(get<Control>(f, "allZonesBttn").Visible);
                Assert.True(get<Control>(f, "zonesBttn").Visible);
            }
        }

        [Fact]
        public void intercomCallStartsAndEndsWhenTheServerStopsIt()
        {
            // Each intercom device gets a zone of its own from addDevice.
            long mine = addDevice("LT Desk", true), office = addDevice("LT Office", true);
            AppOptions.intercomDevices.Clear();
            // Only this device is configured, so the call is placed from it.
            AppOptions.intercomDevices.Add(new AppOptions.SpeakingDevice(mine, false, true));
            IntercomProgressForm shown = null;
            using (Form host = show(new IntercomView()))
            {
                // The office device is the call's destination.
                selectRow(host.Controls[0], "intercomGrid", office);
                withDialog<IntercomProgressForm>(f =>
                {
                    StatusCommand.Status.SessionInfo s = status().sessions.Single(x => x.id == f.sessionId);
                    Assert.Equal(new[] { "intercom", mine.ToString(), office.ToString() }, new[] { s.kind, s.sourceDevice, s.destDevice });
                    // The server reports the call gone (as when it is stopped elsewhere).
                    StatusCommand.Status gone = status();
                    gone.sessions.RemoveAll(x => x.id == f.sessionId);
                    shown = f;
                    // The form must report the stop with exactly this message.
                    Assert.Equal(new[] { "The session has been stopped." }, Ui.answering(true, () => call(f, "global_OnStatusChange", gone)));
                    // Ends the real session on the server, because only the status copy was
                    // changed.
                    new StopSessionCommand(f.sessionId).send();
                }, () => call(host.Controls[0], "callSelectedBttn_Click", null, EventArgs.Empty));
            }
            AppOptions.intercomDevices.Clear();
            // After the reported stop the form must close with Abort.
            Assert.Equal(DialogResult.Abort, shown.DialogResult);
            // The log message gives each device's name followed by its id in brackets.
            Assert.True(logged("User admin started an intercom call from 'LT Desk'(" + mine + ") to 'LT Office'(" + office + ")."));
        }

        [Fact]
        public void favouriteIsSavedChosenAndDeletedInTheZoneSelector()
        {
            long zone = addZone("LT Fav Zone");
            // The zone needs a device linked to it; the speaker is added to it for that reason.
            addDevice("LT Fav Speaker", false, zone);
            using (ZoneSelectorForm f = new ZoneSelectorForm())
            {
                f.Show();
                // Switches the selector to its zones view before selecting the zone by id.
                get<CGradientBttn>(f, "zonesBttn").PerformClick();
                BaseView zones = get<BaseView>(f, "zonesView");
                SelectionList picked = new SelectionList();
                picked.Add(new SelectionItem(APIMessage.DestinationType.Zone, zone));
                ((IZoneSelectorView)zones).setSelectedIds(picked, false);
                // The first OK with an empty name must be refused with exactly one message; the
                // name is then typed and accepted.
                withDialog<SaveFavouriteForm>(save =>
                {
                    Assert.Equal(new[] { "A name for the favourite is required." }, Ui.answering(true, get<Button>(save, "okBttn").PerformClick));
                    get<TextBox>(save, "nameEdit").Text = "LT Favourite";
                    get<Button>(save, "okBttn").PerformClick();
                }, () => call(zones, "addAsFavourite"));
                favourite fav;
                using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                {
                    // Single fails if the name matches no favourite or more than one.
                    fav = db.favourites.Single(x => x.name == "LT Favourite");
                    Assert.Equal((int)APIMessage.DestinationType.Zone, fav.itemkind);
                    // The favourite must link exactly the one chosen zone.
                    Assert.Equal(new[] { zone }, db.favlinks.Where(l => l.favouriteid == fav.id).Select(l => l.itemid));
                }

                get<CGradientBttn>(f, "favouritesBttn").PerformClick();
                BaseView favs = get<BaseView>(f, "favouritesView");
                picked.Clear();
                picked.Add(new SelectionItem(APIMessage.DestinationType.Favourite, fav.id));
                ((IZoneSelectorView)favs).setSelectedIds(picked, false);
                get<Button>(f, "okBttn").PerformClick();
                // Accepting the selector with the favourite chosen yields a single selection item
                // of kind Favourite.
                Assert.Equal(APIMessage.DestinationType.Favourite, f.selectionList.Single().kind);

                // deleteSelectedFav must ask exactly this question; the answer is yes, and the
                // database check below confirms that the row is gone.
                Assert.Equal(new[] { "Do you want to delete the selected favourite?" }, Ui.answering(true, () => call(favs, "deleteSelectedFav")));
            }
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                Assert.False(db.favourites.Any(x => x.name == "LT Favourite"));
        }

        [Fact]
        public void activityListsRunningWorkAndStopRemovesIt()
        {
            long button = addButton("LT Activity", ButtonKind.BellsAndAlarms, false);
            ExecuteButtonCommand bell = new ExecuteButtonCommand(button);
            // The bell and the P.A. are started by commands directly, so the activity view has
            // existing work to list.
            bell.send(true);
            PACommand pa = new PACommand(addDevice("LT Activity Mic", false), APIMessage.DestinationType.AllZones, null, 1);
            pa.send(true);
            StatusCommand.Status before = status();
            // The summary counters must equal the counts of button actions and P.A. sessions in
            // the same status.
            Assert.Equal(new[] { before.actions.Count(a => a.kind == "button"), before.sessions.Count(s => s.kind == "pa") },
                new[] { before.bellsRinging, before.pasActive });

            using (Form host = show(new ActivityView()))
            {
                ActivityView view = (ActivityView)host.Controls[0];
                DataGridView grid = get<DataGridView>(view, "activityGrid");
                // The stop column is visible while AppOptions.canStopActivity is true; the end of
                // this test sets it back to true.
                Assert.True(grid.Columns["col_StopBttn"].Visible);
                foreach (long id in new[] { pa.sessionId, bell.sessionId })
                {
                    // The view is refreshed on each pass, because stopping one row changes the
                    // list that row indexes are taken from.
                    view.updateView(status());
                    int row = rowOf(view, id);
                    // Invokes the private cell handler on the stop column; exactly one
                    // confirmation is expected, and it is answered yes.
                    Assert.Single(Ui.answering(true, () => call(view, "grid_CellContentClick", grid,
                        new DataGridViewCellEventArgs(grid.Columns["col_StopBttn"].Index, row))));
                }
            }
            StatusCommand.Status after = status();
            Assert.DoesNotContain(after.sessions, s => s.id == pa.sessionId);
            Assert.DoesNotContain(after.actions, a => a.id == bell.sessionId);
            // Only the stopped P.A. session must leave the active count.
            Assert.Equal(before.pasActive - 1, after.pasActive);

            // With the permission off, a newly created view must hide the stop column; the value
            // is then restored.
            AppOptions.canStopActivity = false;
            using (Form host = show(new ActivityView()))
                Assert.False(get<DataGridView>(host.Controls[0], "activityGrid").Columns["col_StopBttn"].Visible);
            AppOptions.canStopActivity = true;
        }

        // ---- helpers ----

        static StatusCommand.Status status() { return new StatusCommand().status; }

        /// <summary>
        /// The view fills a fixed-size host that is shown modelessly, so the host's Controls[0] is
        /// always the view.
        /// </summary>
        static Form show(Control view)
        {
            Form host = new Form { Width = 900, Height = 700 };
            // Views that need shared images receive an empty ImageList.
            if (view is IGlobalImagesUser)
                ((IGlobalImagesUser)view).setGlobalImages(new ImageList());
            view.Parent = host;
            view.Dock = DockStyle.Fill;
            host.Show();
            return host;
        }

        /// <summary>
        /// Looks up the view's "pages" control and then the controls of type T placed directly on
        /// its tab pages. Either Single throws if there is no match or more than one, for example
        /// if two buttons share a caption.
        /// </summary>
        static T buttons<T>(Form host, string caption) where T : Control
        {
            return host.Controls[0].Controls.Find("pages", true).Single().Controls.Cast<TabPage>()
                .SelectMany(p => p.Controls.OfType<T>()).Single(b => b.Text == caption);
        }

        /// <summary>
        /// Raises the protected OnClick, so Click fires for controls that have no public
        /// PerformClick.
        /// </summary>
        static void click(Control c) { call(c, "OnClick", EventArgs.Empty); }

        /// <summary>
        /// Walks from the runtime type through its base types, because a lookup on a derived type
        /// does not return private methods declared in a base class. Only non-public instance
        /// methods are searched.
        /// </summary>
        static object call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // An exact match on argument types comes first, with a null argument counted as
                // object. For example, (null, EventArgs.Empty) looks for (object, EventArgs).
                // Failing that, the first method with the same name and parameter count is used.
                MethodInfo m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a == null ? typeof(object) : a.GetType()).ToArray(), null)
                    ?? t.GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null)
                    return m.Invoke(o, args);
            }
            // Thrown when no type in the chain has a matching method.
            throw new MissingMethodException(name);
        }

        /// <summary>
        /// Returns the index in the view's "data" list of the item whose public id field equals the
        /// given id. The test treats that index as the grid row.
        /// </summary>
        static int rowOf(object view, long id)
        {
            IList data = get<IList>(view, "data");
            for (int i = 0; i < data.Count; i++)
                if ((long)data[i].GetType().GetField("id").GetValue(data[i]) == id)
                    return i;
            throw new InvalidOperationException("no row " + id);
        }

        static void selectRow(object view, string grid, long id)
        {
            DataGridView g = get<DataGridView>(view, grid);
            // Clears the existing selection so that only the wanted row is selected.
            g.ClearSelection();
            g.Rows[rowOf(view, id)].Selected = true;
        }

        // Runs action; when a form T shows (a modal dialog), runs onShown on it once.
        static void withDialog<T>(Action<T> onShown, Action action) where T : Form
        {
            // This is a Windows Forms timer, so its ticks run on the UI thread through the message
            // loop that a modal ShowDialog pumps while action is blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Takes the first visible open form of type T, checked every 50 ms.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null)
                    return;
                // The timer is stopped before onShown runs, so onShown runs at most once. If
                // action never shows a T, onShown never runs.
                timer.Stop();
                onShown(f);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped again in case no dialog appeared, and then disposed.
                timer.Stop();
                timer.Dispose();
            }
        }

        static bool logged(string message)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.logs.Any(l => l.message == message);
        }

        static long insert<T>(T row, Func<T, long> id) where T : class
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                // The id selector runs after SubmitChanges so that it reads the key the insert
                // produced.
                db.GetTable<T>().InsertOnSubmit(row);
                db.SubmitChanges();
                return id(row);
            }
        }

        static long addButton(string caption, ButtonKind kind, bool confirm, bool allZones = true)
        {
            // The sequence is inserted first, because the button refers to it through
            // audiosequenceid.
            long seq = insert(new audiosequence { name = caption + " seq", priority = 1, repeats = 1 }, s => s.id);
            return insert(new button { caption = caption, category = "LT", kind = (int)kind, iconindex = -1, confirm = confirm,
                alwaysallzones = allZones, audiosequenceid = seq }, b => b.id);
        }

        // A master device (the Conductor server marks masters) in the zone given or one of its own.
        static long addDevice(string name, bool intercom, long zone = 0)
        {
            device d = new device { devicename = name, ipaddress = "192.0.2.9", isintercom = intercom, ismaster = true };
            // A zone of 0 means that none was given, so a new zone named after the device is
            // created and linked.
            d.zonelinks.Add(new zonelink { zoneid = zone != 0 ? zone : addZone(name + " zone") });
            return insert(d, x => x.id);
        }

        /// <summary>
        /// Inserts a zone with only a name and returns its id.
        /// </summary>
        static long addZone(string name) { return insert(new zone { zonename = name }, z => z.id); }
    }
}
