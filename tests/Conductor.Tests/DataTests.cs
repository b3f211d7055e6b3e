/*
 * Checks the program's data layer against the test database at TestDb.ConnectionString. It covers
 * the seeded schema version and administrator, rows inserted with child collections coming back
 * linked, removed children and deleted parents leaving no rows behind, an update to a loaded row
 * persisting, and a Logger line reaching the logs table. Each step opens a fresh context through
 * open(), so every read after SubmitChanges goes back to the database instead of reusing objects
 * an earlier context already holds.
 */
using System;
using System.Data;
using System.Linq;
using Conductor.LoggingDataSetTableAdapters;
using Solmevo.Utility;
using Xunit;

namespace Conductor.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Builds a new context on the test connection string each time; every caller disposes it
        /// with using.
        /// </summary>
        static conductorDataContext open()
        {
            return new conductorDataContext(TestDb.ConnectionString);
        }

        [Fact]
        public void schemaIsVersion6WithAdmin()
        {
            using (conductorDataContext db = open())
            {
                Assert.Equal(6, db.versions.Single().schemaversion);
                user admin = db.users.Single(u => u.name == "admin");
                // The stored password is compared with Crypto.encrypt of the same text, so this
                // holds only while encrypt gives the same output for the same input.
                Assert.Equal(Crypto.encrypt("admin"), admin.password);
                Assert.Equal(DateTime.MinValue, admin.passwordexpirydate);
                Assert.True(admin.usergroup.canmanageusers && admin.usergroup.canexitapplication);
            }
        }

        [Fact]
        public void groupWithUsersInsertsAndReadsBack()
        {
            long id;
            using (conductorDataContext db = open())
            {
                usergroup g = new usergroup { name = "Operators" };
                g.users.Add(new user { name = "op1", password = Crypto.encrypt("a"), enabled = true });
                g.users.Add(new user { name = "op2", password = Crypto.encrypt("b"), enabled = true });
                db.usergroups.InsertOnSubmit(g);
                // One SubmitChanges writes the group and both users; the group's generated id is
                // read only after it.
                db.SubmitChanges();
                id = g.id;
            }
            // A second context must load the group from the database, so the checks cover the
            // stored links and not the objects added above.
            using (conductorDataContext db = open())
            {
                usergroup g = db.usergroups.Single(x => x.id == id);
                // Names are sorted before comparing, so the order the association returns does not
                // matter.
                Assert.Equal(new[] { "op1", "op2" }, g.users.Select(u => u.name).OrderBy(n => n));
                // The user's back-reference must resolve to the very group instance this context
                // loaded.
                Assert.Same(g, g.users[0].usergroup);
            }
        }

        [Fact]
        public void removedHotspotAndDeletedMapLeaveNoRows()
        {
            long id;
            using (conductorDataContext db = open())
            {
                mapimage m = new mapimage { name = "Site", thumbnail = new byte[] { 1 }, imagedata = new byte[] { 2, 3 } };
                m.hotspots.Add(new hotspot { name = "A" });
                m.hotspots.Add(new hotspot { name = "B" });
                db.mapimages.InsertOnSubmit(m);
                db.SubmitChanges();
                id = m.id;
            }
            using (conductorDataContext db = open())
            {
                mapimage m = db.mapimages.Single(x => x.id == id);
                // Removing from the collection and submitting is expected to delete hotspot A,
                // leaving B as the one row for this map.
                m.hotspots.Remove(m.hotspots.Single(h => h.name == "A"));
                db.SubmitChanges();
                Assert.Equal(1, db.hotspots.Count(h => h.mapid == id));
                db.mapimages.DeleteOnSubmit(m);
                db.SubmitChanges();
            }
            // A fresh context counts after the map's delete; 0 means the remaining hotspot row
            // went with its map.
            using (conductorDataContext db = open())
                Assert.Equal(0, db.hotspots.Count(h => h.mapid == id));
        }

        [Fact]
        public void loadedRowUpdates()
        {
            using (conductorDataContext db = open())
            {
                // Insert, update and read happen in three separate contexts, so the last read sees
                // only what the database holds.
                db.options.InsertOnSubmit(new option { name = "TestOption", value = "1" });
                db.SubmitChanges();
            }
            using (conductorDataContext db = open())
            {
                db.options.Single(o => o.name == "TestOption").value = "2";
                db.SubmitChanges();
            }
            using (conductorDataContext db = open())
                Assert.Equal("2", db.options.Single(o => o.name == "TestOption").value);
        }

        [Fact]
        public void loggedLineIsFilledIntoLogs()
        {
            // The logger writes to the test database under source Tests; the table is read only
            // after close().
            Logger.logToDB("Tests", TestDb.ConnectionString, false);
            Logger.logError("logged by test");
            Logger.close();
            LogsTableAdapter adapter = new LogsTableAdapter();
            // The adapter's connection string is replaced before Fill so the rows come from the
            // test database.
            adapter.Connection.ConnectionString = TestDb.ConnectionString;
            LoggingDataSet ds = new LoggingDataSet();
            adapter.Fill(ds.Logs);
            // Contains passes if any row, including one from another run, has this message, type E
            // and source Tests.
            Assert.Contains(ds.Logs.Rows.Cast<DataRow>(), r => (string)r["message"] == "logged by test" && (string)r["logtype"] == "E" && (string)r["source"] == "Tests");
        }
    }
}
