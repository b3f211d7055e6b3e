/*
 * Drives the diagnostics view DiagView, hosted in a plain Form against the test database, after
 * writing log lines through Logger under a fresh source name so each test picks out only its own
 * rows. Private controls and event handlers are reached by reflection through get and call, and
 * handlers are invoked directly instead of simulating input. Because the view loads rows on a
 * BackgroundWorker, wait pumps messages after every action that reloads and before the grid is
 * read. Message boxes are answered by Ui.answering, other modal forms by answering here, which
 * polls open forms on a WinForms timer while the triggering call blocks.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Solmevo.Utility;
using Xunit;

namespace Conductor.Tests
{
    /// <summary>
    /// DIAGNOSTICS: DiagView as MainForm shows it, filled with lines written by Logger.logToDB.
    /// </summary>
    [Collection("db")]
    public class DiagTests
    {
        [Fact]
        public void viewListsLoggedLinesFiltersLimitsAndShowsDetail()
        {
            // Three levels under one source; the view is expected to list them as D, I, E, the
            // reverse of the order they were written.
            string src = log(() => { Logger.logError("disk full"); Logger.logInfo("started"); Logger.logDebug("trace"); });
            using (Form host = new Form())
            {
                DiagView v = show(host);
                Assert.Equal(new[] { "D", "I", "E" }, types(v, src));
                // No wait follows the error toggle, so the test expects it to hide E rows from the
                // rows already loaded.
                get<ToolStripButton>(v, "errorCheck").PerformClick();
                Assert.Equal(new[] { "D", "I" }, types(v, src));
                // Filtering on criterion 1 for text starting with "tra" leaves only the D row,
                // whose message is "trace".
                call(v, "filterView_OnFilterActivated", new FilterEventArgs { criteriaIndex = 1, filterText = "tra", filterOperator = FilterEventArgs.FilterOperator.StartsWith });
                Assert.Equal(new[] { "D" }, types(v, src));

                string shown = null;
                // infoBttn_Click opens a modal detail form, so the timer records its source label
                // and text and closes it to let the call return.
                answering(f => f is LogEntryViewerForm, f => { shown = ((LogEntryViewerForm)f).sourceLabel.Text + "|" + ((LogEntryViewerForm)f).richTextBox.Text; f.Close(); },
                    () => call(v, "infoBttn_Click", EventArgs.Empty));
                Assert.Equal(src + "|trace", shown);

                // Cancelling the filter brings back D and I; the error toggle is still off.
                call(v, "filterView_OnFilterCancelled", new FilterEventArgs());
                Assert.Equal(new[] { "D", "I" }, types(v, src));
                // A limit of 1 with Refresh reloads through the worker, so wait must run before
                // the grid holds a single row.
                get<ToolStripTextBox>(v, "limitEdit").Text = "1";
                get<ToolStripButton>(v, "refreshBttn").PerformClick();
                wait(v);
                Assert.Single(grid(v).Rows.Cast<DataGridViewRow>());

                // A larger limit is capped once; at the cap the next Refresh says nothing.
                get<ToolStripTextBox>(v, "limitEdit").Text = "100001";
                // 100001 is over the cap, so Refresh shows exactly this one message, confirmed by
                // Ui.answering, and the text box is set to 100000.
                Assert.Equal(new[] { "At most 100000 log entries can be shown." }, Ui.answering(true, get<ToolStripButton>(v, "refreshBttn").PerformClick));
                wait(v);
                Assert.Equal("100000", get<ToolStripTextBox>(v, "limitEdit").Text);
                Assert.Empty(Ui.answering(true, get<ToolStripButton>(v, "refreshBttn").PerformClick));
                // The final wait lets the reload finish before the host form is disposed.
                wait(v);
            }
        }

        [Fact]
        public void markReadHidesRowUnlessReadShown()
        {
            string src = log(() => Logger.logInfo("to be read"));
            using (Form host = new Form())
            {
                DiagView v = show(host);
                // Only the test's own row is selected, so markAsReadItem_Click acts on it alone.
                select(v, src);
                call(v, "markAsReadItem_Click", EventArgs.Empty);
                wait(v);
                // The read flag is checked in the table directly, apart from the grid.
                Assert.Equal(1L, scalar("SELECT count(*) FROM logs WHERE read AND source = '" + src + "'"));
                // Read rows drop out of the reloaded grid until showReadMessagesItem_Click brings
                // them back.
                Assert.Empty(types(v, src));
                call(v, "showReadMessagesItem_Click", EventArgs.Empty);
                wait(v);
                Assert.Equal(new[] { "I" }, types(v, src));
            }
        }

        [Fact]
        public void deleteNeedsPermissionAndConfirmAndRemovesOnlyItsType()
        {
            // One error and one debug line, plus a group and user named after the same source,
            // with the group's flags left at their defaults.
            string src = log(() => { Logger.logError("kept"); Logger.logDebug("dropped"); });
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
            {
                usergroup g = new usergroup { name = src };
                g.users.Add(new user { name = src, password = Crypto.encrypt("x"), enabled = true });
                db.usergroups.InsertOnSubmit(g);
                db.SubmitChanges();
            }
            using (Form host = new Form())
            {
                DiagView v = show(host);
                // shown() runs again after each change of userName, since the delete menus' state
                // is checked right after it.
                AppOptions.userName = src;
                v.shown();
                Assert.False(get<ToolStripMenuItem>(v, "deleteMenuItem").Enabled || get<ToolStripMenuItem>(v, "deleteAllMenuItem").Enabled);
                AppOptions.userName = "admin";
                v.shown();
                Assert.True(get<ToolStripMenuItem>(v, "deleteMenuItem").Enabled && get<ToolStripMenuItem>(v, "deleteAllMenuItem").Enabled);

                // Declining the confirmation must leave the debug row in place.
                Ui.answering(false, () => call(v, "deleteDebugsItem_Click", EventArgs.Empty));
                Assert.Equal(1L, scalar("SELECT count(*) FROM logs WHERE logtype = 'D' AND source = '" + src + "'"));
                Ui.answering(true, () => call(v, "deleteDebugsItem_Click", EventArgs.Empty));
                wait(v);
                // After confirming, no D rows remain for any source, while this source's E row is
                // still listed.
                Assert.Equal(0L, scalar("SELECT count(*) FROM logs WHERE logtype = 'D'"));
                Assert.Equal(new[] { "E" }, types(v, src));
            }
        }

        [Fact]
        public void exportSelectedWritesTheSelectedRowsToAFile()
        {
            string src = log(() => Logger.logError("exported"));
            // A line under a second source exists so that export can be checked to write only the
            // selected row.
            log(() => Logger.logInfo("not selected"));
            // The export file sits in the temp folder, named after the source so each run gets its
            // own, and is deleted after reading.
            string file = Path.Combine(Path.GetTempPath(), src + ".log");
            using (Form host = new Form())
            {
                DiagView v = show(host);
                select(v, src);
                // The timer clicks the accept button of an open form titled Save Logs; the path
                // preset on saveLogsDialog is where the test then reads the file.
                get<SaveFileDialog>(v, "saveLogsDialog").FileName = file;
                string[] shown = null;
                answering(f => f.AcceptButton != null && f.Text == "Save Logs", f => ((IButtonControl)f.AcceptButton).PerformClick(),
                    () => shown = Ui.answering(true, () => call(v, "exportSelectedMenuItem_Click", EventArgs.Empty)).ToArray());
                string[] lines = File.ReadAllLines(file);
                File.Delete(file);
                Assert.Single(lines);
                // Expected as comma-separated fields: a number, type E, any text, the source, a
                // number, the message and False last.
                Assert.Matches("^[0-9]+,E,.*," + src + ",[0-9]+,exported,False$", lines[0]);
                // The single message shown after export is only required to contain "1".
                Assert.Contains("1", Assert.Single(shown));
            }
        }

        [Fact]
        public void debugSwitchEnablesDebugLoggingAndSavesTheOption()
        {
            // Debug logging is switched off first so the first click turns it on whatever earlier
            // tests left.
            Logger.enableDebugType(Logger.DebugType.Debug, false);
            using (Form host = new Form())
            {
                DiagView v = show(host);
                // Each click flips Logger's Debug type and writes DebugLoggingEnabled to the
                // options table as True or False.
                call(v, "debugMessagesEnabledItem_Click", EventArgs.Empty);
                Assert.Contains(Logger.DebugType.Debug, Logger.enabledDebugTypes);
                Assert.Equal("True", option("DebugLoggingEnabled"));
                call(v, "debugMessagesEnabledItem_Click", EventArgs.Empty);
                Assert.DoesNotContain(Logger.DebugType.Debug, Logger.enabledDebugTypes);
                Assert.Equal("False", option("DebugLoggingEnabled"));
            }
        }

        // Writes lines through the program's logger under a new source name, which it returns.
        static string log(Action write)
        {
            // "Diag" plus the first 8 hex digits of a new GUID, e.g. Diag3f2a9c01, so grid rows
            // can be matched by source.
            string src = "Diag" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Logger.logToDB(src, TestDb.ConnectionString, true);
            write();
            // close() runs before returning so the lines are in the table when a view loads; debug
            // logging is then left off.
            Logger.close();
            Logger.enableDebugType(Logger.DebugType.Debug, false);
            return src;
        }

        static DiagView show(Form host)
        {
            // Adding the view to a shown host gives it handles before shown() starts its load;
            // wait then holds until that first load ends.
            DiagView v = new DiagView { Dock = DockStyle.Fill };
            host.Controls.Add(v);
            host.Show();
            v.shown();
            wait(v);
            return v;
        }

        // Pumps messages until the view's loader has filled the grid again.
        static void wait(DiagView v)
        {
            BackgroundWorker loader = get<BackgroundWorker>(v, "backgroundLoader");
            DateTime end = DateTime.Now.AddSeconds(20);
            // Loops until the worker is idle and the wait panel hidden, or 20 seconds pass;
            // DoEvents lets the worker's completion run on the UI thread. At the deadline it
            // returns silently and the next assert reports the failure.
            do Application.DoEvents(); while ((loader.IsBusy || get<Control>(v, "waitPanel").Visible) && DateTime.Now < end);
        }

        static DataGridView grid(DiagView v)
        {
            return get<DataGridView>(v, "logsDataGridView");
        }

        static string[] types(DiagView v, string src)
        {
            // Returns the Type cells of rows from one source in grid order, or an empty array when
            // none are shown.
            return grid(v).Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["col_Source"].Value == src).Select(r => (string)r.Cells["col_Type"].Value).ToArray();
        }

        static void select(DiagView v, string src)
        {
            grid(v).ClearSelection();
            // First throws if no row has this source.
            grid(v).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["col_Source"].Value == src).Selected = true;
        }

        // Runs action while a timer hands each visible form that matches to answer.
        static void answering(Func<Form, bool> match, Action<Form> answer, Action action)
        {
            // A WinForms timer ticks on the UI thread, so it still fires inside the message loop
            // of a modal dialog opened by action.
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the matches first because answer may close a form and change
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && match(f)).ToList())
                    answer(f);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer even when action throws.
                timer.Dispose();
            }
        }

        static T get<T>(object o, string field)
        {
            // Reads a non-public instance field by name; a wrong name makes GetField return null
            // and the call throw.
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static void call(DiagView v, string handler, EventArgs e)
        {
            // Handlers get a null sender and the given event args.
            v.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, new object[] { null, e });
        }

        static string option(string name)
        {
            // A new context each call, so the value just saved by the view is read from the table.
            using (conductorDataContext db = new conductorDataContext(TestDb.ConnectionString))
                return db.options.Single(o => o.name == name).value;
        }

        static long scalar(string sql)
        {
            using (PgSqlConnection c = new PgSqlConnection(TestDb.ConnectionString))
            {
                c.Open();
                PgSqlCommand cmd = c.CreateCommand();
                cmd.CommandText = sql;
                // Raw SQL on a direct PostgreSQL connection; the scalar, e.g. a count, is
                // converted to long.
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }
    }
}
