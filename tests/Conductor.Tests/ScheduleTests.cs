/*
 * Drives the scheduling screens through their private fields and event handlers, the way a user
 * clicking would, and checks the outcome in the database. Tests create the templates, sequences,
 * triggers and zones they need under names from uid, and host the views in a shown Form. Handlers
 * are invoked with call; any dialog a handler opens is filled in by the lambda passed to driving.
 * Expected message texts come from the program's resources through res. Helpers at the end read
 * templates, events and calendar days straight through conductorDataContext, so the assertions see
 * what was stored rather than what the views show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Solmevo.Utility;
using Xunit;
using static Conductor.Tests.Ui;

namespace Conductor.Tests
{
    /// <summary>
    /// SCHEDULES and CALENDAR: ScheduleView as MainForm shows it, with its TemplatesView and
    /// MonthView, and the dialogs they open, answered as a user would; results are read back from the database.
    /// </summary>
    public class ScheduleTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this check runs before each one.
        /// </summary>
        public ScheduleTests()
        {
            // Reading it points the program's settings at the test database.
            Assert.NotNull(TestDb.ConnectionString);
        }

        [Fact]
        public void switchingBetweenSchedulesAndCalendarKeepsTheSelectedTemplate()
        {
            // Two templates let the selection move from one to the other in each direction.
            long a = newTemplate(uid("Tpl")), b = newTemplate(uid("Tpl"));
            using (Form host = new Form())
            {
                ScheduleView sv = show(host, new ScheduleView());
                sv.showTemplateView();
                TemplatesView tv = get<TemplatesView>(sv, "templatesView");
                MonthView mv = get<MonthView>(sv, "monthView");
                // After selecting b in the templates view, switching views must carry b over to
                // the calendar; the reverse switch must then carry a back.
                tv.selectedTemplateId = b;
                sv.showMonthView();
                Assert.Equal(b, mv.selectedTemplateId);
                mv.selectedTemplateId = a;
                sv.showTemplateView();
                Assert.Equal(a, tv.selectedTemplateId);
            }
        }

        [Fact]
        public void calendarInALargeWindowShowsItsSixWeeksWithoutScrollbars()
        {
            // The test expects a 1280 by 1000 client area to fit all six week rows fully.
            using (Form host = new Form { ClientSize = new Size(1280, 1000) })
            {
                ScheduleView sv = show(host, new ScheduleView());
                sv.showMonthView();
                DataGridView grid = get<DataGridView>(get<MonthView>(sv, "monthView"), "monthGrid");
                // Painted once: a scrollbar shown here would take turns with the other one at every repaint.
                using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
                    grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                // DataGridView keeps its scrollbars in non-public properties, so they are read by
                // name through reflection; Visible then reflects the state left by the paint
                // above.
                Func<string, bool> shown = bar => ((ScrollBar)typeof(DataGridView).GetProperty(bar, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid)).Visible;
                Assert.False(shown("VerticalScrollBar") || shown("HorizontalScrollBar"));
                // With false, only rows shown in full are counted, so a sixth row cut off at the
                // bottom would fail this check.
                Assert.Equal(6, grid.DisplayedRowCount(false));
            }
        }

        [Fact]
        public void templatesAreAddedEditedDuplicatedWithTheirEventsAndNotDeletedWhileInUse()
        {
            // One unique name n is the base for every record here; the suffixes e and d mark the
            // edited and the duplicated template.
            string n = uid("Tpl");
            long seq = newSequence(n), trig = newTrigger(n), zone = newZone(n), id;
            using (Form host = new Form())
            {
                // Passing -1 starts the view with no template selected.
                TemplatesView tv = templates(host, -1);
                driving(f => templateForm(f, n, Color.Red), () => call(tv, "addTemplateBttn_Click"));
                Assert.Equal(Color.Red.ToArgb(), template(n).colour);
                // Adding the same name a second time must be refused with the duplicate-name
                // message.
                Assert.Equal(new[] { res("err_ScheduleTemplateAlreadyExists") }, driving(f => templateForm(f, n, Color.Red), () => call(tv, "addTemplateBttn_Click")));

                // Edit acts on the template just added: its name becomes n + "e" and its colour
                // blue, and no row remains under the old name.
                driving(f => templateForm(f, n + "e", Color.Blue), () => call(tv, "editTemplateBttn_Click"));
                Assert.Equal(Color.Blue.ToArgb(), template(n + "e").colour);
                Assert.Null(template(n));

                long t = template(n + "e").id;
                // Event start times are stored as ticks; 8 hours reads back as 480 minutes in
                // events().
                Assert.True(DB.addScheduleTemplateEvent(t, TimeSpan.FromHours(8), seq, trig, n, Color.Green, new ZoneInfoList { DB.getZone(zone) }, out id));
                driving(f => templateForm(f, n + "d", Color.Blue), () => call(tv, "duplicateTemplateBttn_Click"));
                // The duplicate n + "d" must carry the event over with its time, name, sequence,
                // trigger and zone.
                Assert.Equal(new[] { "480|" + n + "|" + seq + "|" + trig + "|" + zone }, events(template(n + "d").id));

                DateTime day = DateTime.Today.AddDays(1);
                // A calendar day for tomorrow uses template t, which puts t in use.
                Assert.True(DB.addScheduleItem(day.Day, day.Month, day.Year, t, out id));
                tv.selectedTemplateId = t;
                // Because t is in use, deletion is refused with the in-use message and t still
                // exists afterwards.
                Assert.Equal(new[] { res("err_ScheduleTemplateInUseCannotDelete") }, Ui.answering(true, () => call(tv, "deleteTemplateBttn_Click")));
                Assert.NotNull(template(n + "e"));
                tv.selectedTemplateId = template(n + "d").id;
                // n + "d" has no calendar days, so deleting it asks for confirmation with its name
                // and, once answered yes, removes it.
                Assert.Equal(new[] { string.Format(res("dlg_ConfirmDeleteScheduleTemplate"), n + "d") }, Ui.answering(true, () => call(tv, "deleteTemplateBttn_Click")));
                Assert.Null(template(n + "d"));
            }
        }

        [Fact]
        public void eventsNeedASequenceWithZonesOrATriggerAndAreDuplicatedWithRepeatsEditedMovedAndDeleted()
        {
            string n = uid("Evt");
            // other holds one event at 8:00, so the last step can check which template's event an
            // edit reaches.
            long t = newTemplate(n), other = newTemplate(n + "o"), seq = newSequence(n), zone = newZone(n), id;
            Assert.True(DB.addScheduleTemplateEvent(other, TimeSpan.FromHours(8), seq, -1, n, Color.Green, new ZoneInfoList { DB.getZone(zone) }, out id));
            using (Form host = new Form())
            {
                TemplatesView tv = templates(host, t);
                // The same dialog is tried three times. With no sequence and no trigger it is
                // refused with one message. With a sequence but no zone it is refused with the
                // other. With a zone it is stored at 9:00 (540 minutes).
                Assert.Equal(new[] { res("err_EventSequenceOrTriggerRequired"), res("err_EventSequenceZoneRequired") }, driving(f =>
                {
                    eventForm(f, 540, -1, 0);
                    get<Button>(f, "okBttn").PerformClick();
                    eventForm(f, 540, seq, 0);
                    get<Button>(f, "okBttn").PerformClick();
                    eventForm(f, 540, seq, zone);
                    ok(f);
                }, () => call(tv, "addEventBttn_Click")));
                // This suffix is shared by every event row of t: the name Event, the sequence, an
                // empty trigger field and the zone.
                string row = "|Event|" + seq + "||" + zone;
                Assert.Equal(new[] { 540 + row }, events(t));

                call(tv, "event_Click", panel(tv, 540));
                // Duplicating the 9:00 event with a repeat count of 2 and a 15-minute repeat
                // leaves four events: the original plus copies at 540, 555 and 570. ThenBy id in
                // events() keeps the two 540 rows in a fixed order.
                driving(f => { get<NumericUpDown>(f, "repeatCountEdit").Value = 2; get<NumericUpDown>(f, "repeatEdit").Value = 15; ok(f); }, () => call(tv, "duplicateEventBttn_Click"));
                Assert.Equal(new[] { 540 + row, 540 + row, 555 + row, 570 + row }, events(t));

                call(tv, "event_Click", panel(tv, 570));
                driving(f => { get<TextBox>(f, "nameEdit").Text = n + "e"; ok(f); }, () => call(tv, "editEventBttn_Click"));
                // Index 3 is the 570 event, the last in time order.
                Assert.Equal("570|" + n + "e|" + seq + "||" + zone, events(t)[3]);

                // Dragged one hour down: 9:30 moves to 10:30.
                CEventPanel p = panel(tv, 570);
                // Mouse down at y 0, a move to y 72 and release at y 72 give a 72-pixel offset. In
                // the 72-pixels-per-hour scale used by panel() that is 60 minutes, stored as 630.
                call(tv, "event_MouseDown", p, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                call(tv, "event_MouseMove", p, new MouseEventArgs(MouseButtons.Left, 0, 0, 72, 0));
                call(tv, "event_MouseUp", p, new MouseEventArgs(MouseButtons.Left, 1, 0, 72, 0));
                Assert.Equal("630|" + n + "e|" + seq + "||" + zone, events(t)[3]);

                call(tv, "event_Click", panel(tv, 630));
                // Deleting the selected 10:30 event removes only that one row and leaves the three
                // earlier rows.
                Assert.Equal(new[] { res("dlg_ConfirmDeleteScheduledEvent") }, Ui.answering(true, () => call(tv, "deleteEventBttn_Click")));
                Assert.Equal(new[] { 540 + row, 540 + row, 555 + row }, events(t));

                // After a switch to another template, edit works on its event, not on the hidden one still selected.
                call(tv, "event_Click", panel(tv, 555));
                // The 555 event of t stays selected while other is shown.
                tv.selectedTemplateId = other;
                driving(f => { get<TextBox>(f, "nameEdit").Text = n + "o"; ok(f); }, () => call(tv, "editEventBttn_Click"));
                // Single() also proves that other still holds just its one event.
                Assert.Equal("480|" + n + "o|" + seq + "||" + zone, events(other).Single());
            }
        }

        [Fact]
        public void calendarDaysAreAssignedDeletedAndFilledByRangeOverwritingOnlyWhenAsked()
        {
            // Template a is assigned to days; b stands for days already taken by another template.
            string n = uid("Cal"), other = uid("Cal");
            long a = newTemplate(n), b = newTemplate(other), id;
            using (Form host = new Form())
            {
                ScheduleView sv = show(host, new ScheduleView());
                sv.showMonthView();
                MonthView mv = get<MonthView>(sv, "monthView");
                mv.selectedTemplateId = a;
                DataGridView grid = get<DataGridView>(mv, "monthGrid");
                grid.ClearSelection();
                // Cells whose value is a day number of at most 2 are the 1st and 2nd of the month
                // shown, which the next assert expects to be the current month. Cells with no
                // value are skipped before parsing.
                foreach (DataGridViewCell c in grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Where(c => c.Value != null && int.Parse(c.Value.ToString()) <= 2))
                    c.Selected = true;
                call(mv, "assignBttn_Click");
                DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                Assert.Equal(new[] { first, first.AddDays(1) }, days(a));
                // Deleting needs only the days, not a template.
                get<ListBox>(mv, "templatesListBox").ClearSelected();
                call(mv, "deleteBttn_Click");
                Assert.Empty(days(a));

                // Two weeks of a far year: its first Monday already has the other template.
                DateTime start = new DateTime(2200 + new Random().Next(700), 1, 1), monday = start.AddDays((8 - (int)start.DayOfWeek) % 7);
                // start.AddDays((8 - DayOfWeek) % 7) is the first Monday on or after 1 January.
                // For example, a Saturday (6) adds 2 days, a Sunday (0) adds 1 and a Monday (1)
                // adds 0. Next(700) puts the year between 2200 and 2899, so days already assigned
                // there are unlikely.
                Assert.True(DB.addScheduleItem(monday.Day, 1, start.Year, b, out id));
                // An end date one day before the start is refused with its own message.
                Assert.Equal(new[] { res("err_ScheduleRangeEndBeforeStart") }, driving(f => rangeForm(f, a, start, start.AddDays(-1), false), () => call(mv, "changeRangeBttn_Click")));
                // Without overwrite, start to start + 13 covers two Mondays; only the free second
                // Monday gets a, and the first keeps b.
                driving(f => rangeForm(f, a, start, start.AddDays(13), false), () => call(mv, "changeRangeBttn_Click"));
                Assert.Equal(new[] { monday.AddDays(7) }, days(a));
                // With overwrite, the confirmation counts the one clashing day held by b under b's
                // name. Answering it gives the first Monday to a as well and leaves b with no
                // days.
                Assert.Equal(new[] { res("dlg_ConfirmOverwriteScheduledItems") + "\n1 " + other + "\n" }, driving(f => rangeForm(f, a, start, start.AddDays(13), true), () => call(mv, "changeRangeBttn_Click")));
                Assert.Equal(new[] { monday, monday.AddDays(7) }, days(a));
                Assert.Empty(days(b));
            }
        }

        [Fact]
        public void importAssignsTheDaysOfTheCalendarsEventsAndReportsAFileThatIsNotACalendar()
        {
            // GetTempFileName creates an empty file, whose path is then filled with iCalendar
            // text.
            string n = uid("Ics"), file = Path.GetTempFileName();
            long t = newTemplate(n);
            int year = 2200 + new Random().Next(700);
            // The first event has a date-only start and the second a UTC date-time start. The
            // first summary holds an escaped comma. The second is folded onto a line starting with
            // two spaces; unfolding drops the line break and one space, so "Sports" and " day"
            // join as "Sports day".
            File.WriteAllText(file, "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nBEGIN:VEVENT\r\nDTSTART;VALUE=DATE:" + year + "0105\r\nSUMMARY:Term\\, day one\r\nEND:VEVENT\r\n" +
                "BEGIN:VEVENT\r\nDTSTART:" + year + "0112T120000Z\r\nSUMMARY:Sports\r\n  day\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n");
            string[] listed = null;
            using (ImportCalendarForm form = new ImportCalendarForm())
            {
                driving(f =>
                {
                    // The summaries are captured while the dialog is open, from column 1 of its
                    // event list, already unescaped and unfolded.
                    listed = get<ListView>(f, "eventList").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    ComboBox combo = get<ComboBox>(f, "templateCombo");
                    combo.SelectedItem = combo.Items.Cast<RecordData>().Single(r => r.id == t);
                    ok(f);
                }, () => Assert.Equal(DialogResult.OK, form.ShowDialog(null, file)));
            }
            Assert.Equal(new[] { "Term, day one", "Sports day" }, listed);
            // Both event days are assigned to t, regardless of the time of day in the second
            // start.
            Assert.Equal(new[] { new DateTime(year, 1, 5), new DateTime(year, 1, 12) }, days(t));

            File.WriteAllText(file, "not a calendar");
            // A file that is not a calendar yields one message joining the cannot-open and
            // not-a-calendar texts, and the dialog returns Cancel.
            using (ImportCalendarForm form = new ImportCalendarForm())
                Assert.Equal(new[] { res("err_CannotOpenFile") + "\n" + res("err_NotACalendarFile") }, Ui.answering(true, () => Assert.Equal(DialogResult.Cancel, form.ShowDialog(null, file))));
            File.Delete(file);
        }

        /// <summary>
        /// Hosts a fresh ScheduleView in host, switches it to templates and selects the given id
        /// (-1 for none).
        /// </summary>
        static TemplatesView templates(Form host, long selected)
        {
            ScheduleView sv = show(host, new ScheduleView());
            sv.showTemplateView();
            TemplatesView tv = get<TemplatesView>(sv, "templatesView");
            tv.selectedTemplateId = selected;
            return tv;
        }

        static void templateForm(Form f, string name, Color colour)
        {
            get<TextBox>(f, "nameEdit").Text = name;
            get<Button>(f, "colourBttn").BackColor = colour;
            ok(f);
        }

        // Sets the event dialog's time (minutes after midnight), audio sequence (-1: none) and zone (0: none).
        static void eventForm(Form f, int minutes, long seq, long zone)
        {
            get<DateTimePicker>(f, "timePicker").Value = DateTime.Today.AddMinutes(minutes);
            ComboBox combo = get<ComboBox>(f, "sequenceCombo");
            combo.SelectedItem = combo.Items.Cast<RecordData>().Single(r => r.id == seq);
            // A zone of 0 leaves the dialog's zone list as it opened, which the refusal steps of
            // the events test rely on.
            if (zone > 0)
                get<ZoneListControl>(f, "zonesList").zones = new ZoneInfoList { DB.getZone(zone) };
        }

        /// <summary>
        /// Fills the range dialog with the template, every Monday from start to end and the
        /// overwrite choice, then presses OK.
        /// </summary>
        static void rangeForm(Form f, long template, DateTime start, DateTime end, bool overwrite)
        {
            ComboBox combo = get<ComboBox>(f, "templateCombo");
            combo.SelectedItem = combo.Items.Cast<RecordData>().Single(r => r.id == template);
            get<ComboBox>(f, "daysCombo").SelectedIndex = (int)RangeDays.Kind.Monday;
            get<DateTimePicker>(f, "startPicker").Value = start;
            get<DateTimePicker>(f, "endPicker").Value = end;
            get<CheckBox>(f, "overwriteCheck").Checked = overwrite;
            ok(f);
        }

        // The visible event panel at a time of day (minutes after midnight).
        static CEventPanel panel(TemplatesView tv, int minutes)
        {
            // Panel tops use 72 pixels per hour. For example, 570 minutes gives 9 * 72 + 30 * 72 /
            // 60 = 648 + 36 = 684. Only visible panels can match.
            return get<Panel>(tv, "templateView").Controls.OfType<CEventPanel>().First(p => p.Visible && p.Top == minutes / 60 * 72 + minutes % 60 * 72 / 60);
        }

        /// <summary>
        /// Docks the view into host and shows it; disposing host at the end of a test's using block
        /// frees NotificationCentre.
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
        /// Adds a green template and looks up its id by name, so names must be unique.
        /// </summary>
        static long newTemplate(string name)
        {
            Assert.True(DB.addScheduleTemplate(name, Color.Green));
            return template(name).id;
        }

        static long newSequence(string name)
        {
            long id;
            // An empty, low-priority sequence with no steps is enough for events to point at.
            Assert.True(DB.addAudioSequence(name, "", Priority.Level.Low, 1, new List<SeqStep>(), out id));
            return id;
        }

        static long newTrigger(string name)
        {
            long id;
            Assert.True(DB.addTrigger(name, "", true, new List<long>(), out id));
            return id;
        }

        static long newZone(string name)
        {
            long id;
            Assert.True(DB.addZone(name, out id));
            return id;
        }

        /// <summary>
        /// Returns null when no template has the name; the rename and delete asserts depend on
        /// that.
        /// </summary>
        static scheduletemplate template(string name)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.scheduletemplates.SingleOrDefault(t => t.name == name);
        }

        // A template's events as "minutes|name|sequence|trigger|zones", by time.
        static string[] events(long template)
        {
            // starttime holds ticks, so new TimeSpan(...).TotalMinutes turns 8 hours into 480.
            // ToList brings the rows into memory before the strings are built, and a null trigger
            // prints as an empty field.
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.scheduletemplateevents.Where(e => e.templateid == template).OrderBy(e => e.starttime).ThenBy(e => e.id).ToList()
                    .Select(e => new TimeSpan(e.starttime).TotalMinutes + "|" + e.eventname + "|" + e.sequenceid + "|" + e.triggerid + "|" + string.Join(",", e.eventzonelinks.Select(l => l.zoneid))).ToArray();
        }

        /// <summary>
        /// Builds each calendar day in memory from year, month and day and sorts by date, so
        /// asserts can compare whole arrays.
        /// </summary>
        static DateTime[] days(long template)
        {
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.scheduleitems.Where(i => i.templateid == template).ToList().Select(i => new DateTime(i.year, i.month, i.dayofmonth)).OrderBy(d => d).ToArray();
        }

        /// <summary>
        /// The strings come from the program's own resources, so expected messages match what the
        /// views show in the current culture.
        /// </summary>
        static readonly ResourceManager resources = new ResourceManager("Conductor.Properties.Resources", typeof(DB).Assembly);

        static string res(string name)
        {
            return resources.GetString(name);
        }

        static void call(Control v, string handler, object sender = null, EventArgs e = null)
        {
            // Handlers are private instance methods found by name; when no e is given,
            // EventArgs.Empty is passed.
            v.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, new object[] { sender, e ?? EventArgs.Empty });
        }
    }
}
