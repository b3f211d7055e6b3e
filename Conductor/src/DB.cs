/*
 * A static data-access layer between the client and its PostgreSQL database. open() checks the
 * schema version, and connectionString builds connection settings from the currently selected
 * server. Most other methods open their own short-lived conductorDataContext, read or edit rows
 * for user groups, audio sequences, devices, zones, zone groups, attributes, schedules, email
 * lists, triggers, actions, maps or info topics, and dispose the context before returning. Writes
 * go through submitChanges, which serialises SubmitChanges calls on a shared lock, logs failures
 * and returns false instead of throwing. Many methods catch their own exceptions and report
 * failure as false, -1, an empty string or null, keeping the latest caught exception in the shared
 * lastException field. The ...InUse methods search dependent tables in a fixed order and describe
 * the first reference found, so a caller can refuse a delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Solmevo.Utility;
using Conductor.Properties;
using Devart.Data.PostgreSql;
using Devart.Data.PostgreSql.Linq;
using static ServerInterface.APIMessage;

namespace Conductor
{
    public class DB
    {
        /// <summary>
        /// Shared lock taken by open and submitChanges, so a schema check and a submit, or two
        /// submits from different threads, never run at the same moment; the read-only queries in
        /// this class do not take it.
        /// </summary>
        static readonly object dbLock = new object();

        /// <summary>
        /// Schema version read by open(). It stays -1 until open has read the versions row, so
        /// schemaVersion reports -1 before the first successful read.
        /// </summary>
        private static int dbSchemaVersion = -1;
        /// <summary>
        /// The only schema version open() accepts; any other value read from the versions table
        /// makes open throw InvalidDBStructureException after the read itself has succeeded.
        /// </summary>
        private static int expectedSchemaVersion = 6;

        /// <summary>
        /// Public, writable limit on device name length; no method in this class checks names
        /// against it.
        /// </summary>
        public static int DeviceNameMaximumLength = 50;

        public const string AdminUserGroupName = "Administrators";
        public const string AdminUserName = "admin";

        /// <summary>
        /// Last exception caught by a method in this class. Each new failure overwrites it and no
        /// code here resets it to null, so after a later successful call it can still describe an
        /// older failure.
        /// </summary>
        public static Exception lastException = null;

        public static int schemaVersion { get { return dbSchemaVersion; } }

        /// <summary>
        /// Permission names that mirror the usergroup entity's boolean properties starting with
        /// "can". addUserGroup and updateUserGroup map between the two by exact name through
        /// Enum.Parse, so every such property needs a member spelled identically here or those
        /// methods throw ArgumentException.
        /// </summary>
        public enum UserGroupPermissions
        {
            canusebells,
            canuseemergencyalerts,
            canusepa,
            canuseintercom,
            canmanageusers,
            canmanageaudio,
            canmanagedevices,
            canmanagezones,
            canmanageschedule,
            canchangesystemoptions,
            canaccessdiagnostics,
            canusecontrols,
            canaccessmapsview,
            canaccessinfoview,
            candeletediagnostics,
            canpaallzones,
            canstopactivity,
            canexitapplication
        }

        /// <summary>
        /// Private constructor: the class is used only through its static members.
        /// </summary>
        private DB() { }

        public static void open()
        {
            // Reads the versions row into dbSchemaVersion while holding dbLock. Single throws when
            // the table has no row or more than one, so an empty or duplicated versions table ends
            // in the catch blocks below just like a connection failure. Each failure is stored in
            // lastException and rethrown as CouldntOpenDBException with the original as inner
            // exception.
            lock (dbLock)
            {
                using (conductorDataContext db = new conductorDataContext(connectionString))
                {
                    if (db == null)
                        throw new CouldntOpenDBException();
                    try
                    {
                        var qq = (from v in db.versions
                                  select v).Single();
                        if (qq == null)
                            throw new CouldntOpenDBException();
                        dbSchemaVersion = qq.schemaversion;
                    }
                    catch (PgSqlException e)
                    {
                        // PostgreSQL errors get the provider's message appended after a line break
                        // so the user sees the server's reason; any other failure carries only the
                        // generic text.
                        lastException = e;
                        throw new CouldntOpenDBException("Database could not be accessed. \n" + e.Message, e);
                    }
                    catch (Exception e)
                    {
                        lastException = e;
                        throw new CouldntOpenDBException("Database could not be accessed.", e);
                    }

                    // The version check sits after the try block so its
                    // InvalidDBStructureException is not caught and rewrapped by the generic catch
                    // above. For example, a server at version 5 reads successfully and then fails
                    // here.
                    if (dbSchemaVersion != expectedSchemaVersion)
                        throw new InvalidDBStructureException("This version of Conductor is not compatible with the server currently running. Please make sure you have the latest client and server software installed.");
                }
            }
        }

        public static void close()
        {
            // Creates a new context and closes that context's own connection; the using block
            // disposes the context straight afterwards.
            using (conductorDataContext db = new conductorDataContext(connectionString))
                db.Connection.Close();
        }

        public static bool submitChanges(conductorDataContext context)
        {
            // Submits every pending insert, update and delete of the caller's context while
            // holding dbLock. A failure is logged, stored in lastException and returned as false
            // rather than thrown, so callers that return this value report database errors by
            // value. The caller still owns the context and disposes it.
            lock (dbLock)
            {
                try
                {
                    context.SubmitChanges();
                    return true;
                }
                catch (Exception e)
                {
                    Solmevo.Utility.Logger.logError("Database Submit Exception", e);
                    lastException = e;
                    return false;
                }
            }
        }

        public static string connectionString
        {
            get
            {
                // Rebuilt on every read from AppOptions.currentServer, and every data context in
                // this class is created with it. With no current server an empty string is
                // returned instead of a built connection string.
                if (AppOptions.currentServer == null)
                    return "";

                // The database name is fixed, while host, port, login and password come from the
                // current server's options. Connection and default command timeouts are both set
                // to 10, so a slow or unreachable server fails within that bound rather than the
                // provider's defaults.
                PgSqlConnectionStringBuilder s = new PgSqlConnectionStringBuilder();
                s.Host = AppOptions.currentServer.dbServerAddress;
                s.Database = "conductor";
                s.Port = (int)AppOptions.currentServer.dbServerPort;
                s.UserId = AppOptions.currentServer.dbServerLogin;
                s.Password = AppOptions.currentServer.dbServerPassword;
                s.ConnectionTimeout = 10;
                s.DefaultCommandTimeout = 10;
                return s.ConnectionString;
            }
        }

        public static void listPostgresServers(List<String> list)
        {
            // Replaces the list's contents with the PostgreSQL data sources reported by the
            // provider's enumerator; anything in the list beforehand is discarded.
            list.Clear();
            DataTable dataSources = PgSqlDataSourceEnumerator.Instance.GetDataSources();
            foreach (DataRow dr in dataSources.Rows)
            {
                string svrName = dr[0].ToString();
                string instName = dr[1].ToString();
                // Column 0 holds the server name and column 1 the instance name. Server "srv" with
                // instance "main" becomes "srv\main", while an empty instance leaves just "srv".
                if (instName != "")
                    svrName = svrName + "\\" + instName;

                list.Add(svrName);
            }
        }

        //===============================================================================================

        public static string nullIfEmpty(string str)
        {
            // Normalises optional text for storage: null and "" both become null, so the column is
            // written as NULL. Any other string, including one made only of spaces, is returned
            // unchanged.
            if (str == null || str == "")
                return null;

            return str;
        }

        //===============================================================================================

        public static usergroup getUserGroup(long groupId)
        {
            // Returns the group with that id. When no row or more than one row matches, Single
            // throws and the bare catch turns that into null without setting lastException.
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    return (from g in db.usergroups
                            where g.id == groupId
                            select g).Single();
                }
                catch
                {
                    return null;
                }
            }
        }

        public static bool userGroupExists(string name)
        {
            // True when any user group has exactly this name. The query is not wrapped in a try
            // block, so connection errors reach the caller.
            using (conductorDataContext db = new conductorDataContext(connectionString))
                return (from g in db.usergroups
                        where g.name == name
                        select g).Any();
        }

        /// <summary>
        /// Inserts a new group, its permission flags and its initial users in one submit. newId
        /// stays -1 unless the submit succeeds, when it holds the id assigned by the database.
        /// Exceptions raised before the submit, such as a permission property with no matching enum
        /// member, are not caught here and reach the caller.
        /// </summary>
        public static bool addUserGroup(
            string groupName,
            string description,
            HashSet<UserGroupPermissions> permissions,
            SortableBindingList<EditUserGroupForm.UserData> users,
            out long newId)
        {
            newId = -1;
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                usergroup g = new usergroup()
                {
                    name = groupName,
                    description = nullIfEmpty(description)
                };

                // Sets every public "can..." property of the new group by reflection. The property
                // name is parsed as a UserGroupPermissions member, and the flag is true only when
                // the caller's set contains that member. A permission absent from the set is
                // written as false rather than left at its default.
                foreach (PropertyInfo pi in g.GetType().GetProperties())
                {
                    if (pi.Name.StartsWith("can"))
                    {
                        UserGroupPermissions v = (UserGroupPermissions)Enum.Parse(typeof(UserGroupPermissions), pi.Name);
                        bool allowed = permissions.Contains(v);
                        pi.SetValue(g, allowed, null);
                    }
                }

                // Each user gets its password passed through Crypto.encrypt before storage, and
                // its optional text fields go through nullIfEmpty. Adding users to the group's
                // collection makes them insert with the group and pick up its new id as their
                // foreign key.
                foreach (EditUserGroupForm.UserData ud in users)
                {
                    user u = new user()
                    {
                        name = ud.name,
                        fullname = nullIfEmpty(ud.fullName),
                        description = nullIfEmpty(ud.description),
                        password = Crypto.encrypt(ud.password),
                        enabled = ud.enabled,
                        mustchangepswd = ud.mustChangePassword,
                        passwordexpirydate = ud.passwordExpiryDate
                    };
                    g.users.Add(u);
                }
                db.usergroups.InsertOnSubmit(g);

                // g.id is read only after a successful submit, because the database assigns the id
                // during the submit.
                bool ok = submitChanges(db);
                if (ok)
                    newId = g.id;

                return ok;
            }
        }

        /// <summary>
        /// Updates an existing group and reconciles its users with the edited list in one submit.
        /// The list is matched to stored users by id. Stored users missing from the list are
        /// deleted, those whose recordChanged flag is set are overwritten, and entries with id -1
        /// are inserted. Any exception, including a missing group, sets lastException and returns
        /// false with nothing saved.
        /// </summary>
        public static bool updateUserGroup(
            long groupId,
            string groupName,
            string description,
            HashSet<UserGroupPermissions> permissions,
            SortableBindingList<EditUserGroupForm.UserData> users)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    usergroup g = (from gr in db.usergroups
                                   where gr.id == groupId
                                   select gr).Single();
                    if (g == null)
                        return false;

                    g.name = groupName;
                    // The description is stored exactly as given here, so an empty string stays an
                    // empty string; addUserGroup passes it through nullIfEmpty instead.
                    g.description = description;

                    // Set permissions
                    foreach (PropertyInfo pi in g.GetType().GetProperties())
                    {
                        // Same name-based reflection mapping as in addUserGroup. An unknown "can"
                        // property throws here and is caught below, so none of the group's edits
                        // are saved.
                        if (pi.Name.StartsWith("can"))
                        {
                            UserGroupPermissions v = (UserGroupPermissions)Enum.Parse(typeof(UserGroupPermissions), pi.Name);
                            bool allowed = permissions.Contains(v);
                            pi.SetValue(g, allowed, null);
                        }
                    }

                    // Delete the users that are no longer in the list first
                    foreach (user srvuser in g.users)
                    {
                        // Example: for a stored user with id 12, an edited entry with id 12 keeps
                        // it. If that entry's recordChanged is set, its fields are rewritten;
                        // otherwise the user is left untouched. If no entry has id 12, the stored
                        // user is queued for deletion.
                        bool found = false;
                        foreach (EditUserGroupForm.UserData cliuser in users)
                        {
                            if (cliuser.id == srvuser.id)
                            {
                                found = true;
                                if (cliuser.recordChanged)
                                {
                                    srvuser.name = cliuser.name;
                                    srvuser.fullname = nullIfEmpty(cliuser.fullName);
                                    srvuser.description = nullIfEmpty(cliuser.description);
                                    // A changed record re-encrypts cliuser.password, so the edited
                                    // entry has to carry the user's plain password even when only
                                    // another field changed; whatever text it holds becomes the
                                    // stored password.
                                    srvuser.password = Crypto.encrypt(cliuser.password);
                                    srvuser.enabled = cliuser.enabled;
                                    srvuser.mustchangepswd = cliuser.mustChangePassword;
                                    srvuser.passwordexpirydate = cliuser.passwordExpiryDate;
                                }
                            }
                        }

                        // DeleteOnSubmit only queues the removal; the row is deleted when
                        // submitChanges runs together with the other edits, so a failed submit
                        // deletes nothing.
                        if (!found)
                            db.users.DeleteOnSubmit(srvuser);
                    }

                    // Add new users
                    foreach (EditUserGroupForm.UserData cliuser in users)
                    {
                        // An id of -1 marks an entry that has no database row yet; such entries
                        // get a new user attached to the group, encrypted and normalised the same
                        // way as in addUserGroup.
                        if (cliuser.id == -1)
                        {
                            user u = new user()
                            {
                                name = cliuser.name,
                                fullname = nullIfEmpty(cliuser.fullName),
                                description = nullIfEmpty(cliuser.description),
                                password = Crypto.encrypt(cliuser.password),
                                enabled = cliuser.enabled,
                                mustchangepswd = cliuser.mustChangePassword,
                                passwordexpirydate = cliuser.passwordExpiryDate
                            };
                            g.users.Add(u);
                        }
                    }

                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool deleteUserGroup(long id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Deletes the group with that id. No match or several matches make Single throw,
                // which is recorded in lastException and returned as false.
                try
                {
                    usergroup userGroup = (from grp in db.usergroups
                                           where grp.id == id
                                           select grp).Single();
                    if (userGroup == null)
                        return false;
                    db.usergroups.DeleteOnSubmit(userGroup);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        /// <summary>
        /// Replaces a user's stored password with the encryption of newPassword, clears
        /// mustchangepswd and recomputes the expiry date from the PasswordExpiryDays option in one
        /// submit. An unknown user name makes Single throw and returns false.
        /// </summary>
        public static bool setUserPassword(string userName, string newPassword)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    user usr = (from u in db.users
                                where u.name == userName
                                select u).Single();
                    if (usr == null)
                        return false;
                    usr.password = Crypto.encrypt(newPassword);

                    // The option defaults to 0 when unset. With 0 the expiry is stored as
                    // DateTime.MinValue; with 90 it becomes 90 days after the current local time.
                    int expDays = SystemOptions.value(SysOptKeys.PasswordExpiryDays, 0);
                    if (expDays == 0)
                        usr.passwordexpirydate = DateTime.MinValue;
                    else
                        usr.passwordexpirydate = DateTime.Now.AddDays(expDays);
                    usr.mustchangepswd = false;
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool isPasswordValid(string userName, string password)
        {
            // The supplied password is encrypted once up front. The check passes only when that
            // result equals the stored string exactly, so passwords are compared in their
            // encrypted form.
            string encPwd = Crypto.encrypt(password);

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // An unknown or duplicated user name makes Single throw, which is caught below
                    // as false. This method does not look at the enabled flag, unlike
                    // userOKToLogin.
                    user usr = (from u in db.users
                                where u.name == userName
                                select u).Single();
                    if (usr != null)
                        return encPwd == usr.password;
                    else
                        return false;
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool userOKToLogin(string userName, string userPassword, out user userInfo, out usergroup userGroupInfo)
        {
            // Both outputs are null unless login succeeds. Success needs exactly one user with
            // that name who is enabled and whose stored password equals the encryption of
            // userPassword. A disabled account, a wrong password and an unknown name all give the
            // same false result, so the caller cannot tell them apart.
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                userInfo = null;
                userGroupInfo = null;
                try
                {
                    user usr = (from u in db.users
                                where u.name == userName
                                select u).Single();
                    if (usr == null || !usr.enabled)
                        return false;

                    if (Crypto.encrypt(userPassword) != usr.password)
                        return false;
                    userInfo = usr;
                    // The group is read through the user's association here, inside the using
                    // block, while the context that loaded the user is still open.
                    userGroupInfo = usr.usergroup;
                    return true;
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        /// <summary>
        /// Works like userOKToLogin without the password check. It returns the enabled user of that
        /// name and sets grp to its group. A disabled, missing or duplicated user gives null with
        /// grp left null.
        /// </summary>
        public static user getUserRecord(string userName, out usergroup grp)
        {
            grp = null;

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    user usr = (from u in db.users
                                where u.name == userName
                                select u).Single();
                    if (usr == null || !usr.enabled)
                        return null;

                    grp = usr.usergroup;
                    return usr;
                }
                catch (Exception e)
                {
                    lastException = e;
                    return null;
                }
            }
        }

        /// <summary>
        /// True when any user has exactly this name; query errors are not caught.
        /// </summary>
        public static bool userExists(string name)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
                return (from u in db.users
                        where u.name == name
                        select u).Any();
        }

        /// <summary>
        /// True when any audio sequence has exactly this name; query errors are not caught.
        /// </summary>
        public static bool audioSequenceExists(string name)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
                return (from a in db.audiosequences
                        where a.name == name
                        select a).Any();
        }

        /// <summary>
        /// Returns the sequence's name. When the id matches no single row, or any other error
        /// occurs, it returns "" and does not set lastException.
        /// </summary>
        public static string audioSequenceName(long id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    audiosequence seq = (from s in db.audiosequences
                                         where s.id == id
                                         select s).Single();
                    if (seq == null)
                        return "";

                    return seq.name;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Inserts a sequence and its steps in one submit. Priority and step kinds are stored as
        /// their enum integers, and playCount goes into the repeats column. newId stays -1 unless
        /// the submit succeeds.
        /// </summary>
        public static bool addAudioSequence(string name, string description, Priority.Level priority, int playCount, List<SeqStep> steps, out long newId)
        {
            newId = -1;

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                audiosequence seq = new audiosequence()
                {
                    name = name,
                    description = nullIfEmpty(description),
                    priority = (int)priority,
                    repeats = playCount
                };

                // Steps are numbered from 0 in list order, so a list of three steps is stored with
                // stepnumber 0, 1 and 2. Step file names go through nullIfEmpty, so a step without
                // a file stores NULL.
                for (int i = 0; i < steps.Count; i++)
                {
                    audiosequencestep step = new audiosequencestep()
                    {
                        kind = (int)steps[i].kind,
                        filename = nullIfEmpty(steps[i].fileName),
                        duration = steps[i].duration,
                        stepnumber = i
                    };
                    seq.audiosequencesteps.Add(step);
                }
                db.audiosequences.InsertOnSubmit(seq);
                bool ok = submitChanges(db);
                if (ok)
                    newId = seq.id;

                return ok;
            }
        }

        /// <summary>
        /// Deletes the sequence with that id without checking references; audioSequenceInUse is the
        /// check for buttons, events and annunciator options that still use it.
        /// </summary>
        public static bool deleteAudioSequence(long id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    audiosequence seq = (from s in db.audiosequences
                                         where s.id == id
                                         select s).Single();
                    if (seq == null)
                        return false;

                    db.audiosequences.DeleteOnSubmit(seq);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool audioSequenceInUse(long seqId, ref string example)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Checks buttons first, then day template events, then the intercom and P.A.
                // annunciator options. The first hit returns true with example describing it. When
                // nothing refers to the sequence, example is left as the caller passed it in.
                var qb = from b in db.buttons where b.audiosequenceid == seqId select b;
                if (qb != null && qb.Count() > 0)
                {
                    button b = qb.First();
                    example = "button with the caption '" + b.caption + "'";
                    return true;
                }

                var qe = from se in db.scheduletemplateevents where se.sequenceid == seqId select se;
                if (qe != null && qe.Count() > 0)
                {
                    scheduletemplateevent ste = qe.First();
                    // Event start times are stored as TimeSpan ticks, so a stored 306000000000 is
                    // rebuilt as a TimeSpan whose ToString gives "08:30:00" in the message.
                    TimeSpan s = new TimeSpan(ste.starttime);
                    example = "event at " + s.ToString() + " in day template '" + ste.scheduletemplate.name + "'";
                    return true;
                }

                // The annunciator options hold a sequence id and are read with -1 as the default,
                // so an unset option matches only a seqId of -1.
                if (SystemOptions.value(SysOptKeys.IntercomAnnunciator, -1) == seqId)
                {
                    example = "intercom annunciator";
                    return true;
                }

                if (SystemOptions.value(SysOptKeys.PAAnnunciator, -1) == seqId)
                {
                    example = "P.A. annunciator";
                    return true;
                }
            }

            return false;
        }

        public static bool audioFileInUse(string filename, ref string example)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // True when any sequence step names this file. example gets the name of the first
                // matching step whose parent sequence is present. If none has one, the method
                // still returns true and leaves example unchanged.
                var qa = from a in db.audiosequencesteps where a.filename == filename select a;
                if (qa != null && qa.Count() > 0)
                {
                    foreach (audiosequencestep a in qa)
                    {
                        if (a.audiosequence != null)
                        {
                            example = a.audiosequence.name;
                            break;
                        }
                    }

                    return true;
                }

                return false;
            }
        }

        //========== Devices ===========

        public static List<RecordData> getDevices()
        {
            // Lists every device as id and name, ordered by device name, with the location carried
            // in extra. Query errors reach the caller.
            List<RecordData> devlist = new List<RecordData>();

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                foreach (device d in (from d in db.devices orderby d.devicename select d))
                {
                    RecordData dev = new RecordData(d.id, d.devicename)
                    {
                        extra = d.location
                    };
                    devlist.Add(dev);
                }
            }
            return devlist;
        }

        public static bool addDevice(device newDevice)
        {
            // Inserts the caller's own device entity into this short-lived context. When the
            // submit succeeds, the id generated by the database is written back onto that same
            // object, as the other add methods rely on.
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                db.devices.InsertOnSubmit(newDevice);
                return submitChanges(db);
            }
        }

        public static bool deleteDevice(string devName)
        {
            // Deletes the single device with that name. A missing name, or a name shared by two
            // devices, makes Single throw and gives false with lastException set.
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    device devRec = (from d in db.devices
                                     where d.devicename == devName
                                     select d).Single();
                    if (devRec != null)
                    {
                        db.devices.DeleteOnSubmit(devRec);
                        return submitChanges(db);
                    }
                    return false;
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool deleteDevice(long id)
        {
            // Same as the name-based overload, but the device is selected by id.
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    device devRec = (from d in db.devices
                                     where d.id == id
                                     select d).Single();
                    if (devRec != null)
                    {
                        db.devices.DeleteOnSubmit(devRec);
                        return submitChanges(db);
                    }
                    return false;
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static long deviceCount()
        {
            // Counts all device rows; query errors reach the caller.
            using (conductorDataContext db = new conductorDataContext(connectionString))
                return db.devices.Count();
        }

        public static device deviceWithId(long id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Returns the first device with that id, or null. Count runs before First, so a
                // missing row gives null instead of an exception, while connection errors still
                // reach the caller.
                var qd = from d in db.devices where d.id == id select d;
                if (qd == null || qd.Count() < 1)
                    return null;

                return qd.First();
            }
        }

        public static long deviceWithIPAddress(string ipAddress)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Returns the id of the first device whose stored address text equals ipAddress
                // exactly, or -1 when none does. The comparison is on the text, so two differently
                // written forms of one address do not match.
                var qd = from d in db.devices where d.ipaddress == ipAddress select d;
                if (qd == null || qd.Count() < 1)
                    return -1;

                return qd.First().id;
            }
        }

        public static long deviceWithName(string name)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Returns the id of the first device with exactly this name, or -1 when there is
                // none.
                var qd = from d in db.devices where d.devicename == name select d;
                if (qd == null || qd.Count() < 1)
                    return -1;

                return qd.First().id;
            }
        }

        public static string deviceName(long deviceId)
        {
            // Returns the device's name, or "" when the id matches no single row or any error
            // occurs; lastException is not set.
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    device d = (from dv in db.devices
                                where dv.id == deviceId
                                select dv).Single();
                    if (d == null)
                        return "";
                    return d.devicename;
                }
                catch
                {
                    return "";
                }
            }
        }

        public static List<RecordData> devicesInNetwork(string ipAddr)
        {
            // Collects every device whose stored address text starts with ipAddr, a plain text
            // prefix test rather than a subnet calculation. On an error, lastException is set and
            // the devices collected before the failure are returned.
            List<RecordData> devices = new List<RecordData>();

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    var qd = from d in db.devices where d.ipaddress.StartsWith(ipAddr) select d;
                    if (qd != null)
                    {
                        foreach (device d in qd)
                        {
                            devices.Add(new RecordData(d.id, d.devicename));
                        }
                    }
                }
                catch (Exception e)
                {
                    lastException = e;
                }

                return devices;
            }
        }

        public static bool areIntercomDevicesOK(AppOptions.SpeakingDeviceList itcDevsToTest, AppOptions.SpeakingDeviceList paDevsToTest, out string errorMsg)
        {
            // Re-checks the configured intercom and P.A. device lists against the database and
            // sets isValid on each SpeakingDevice it examines. A null list argument is replaced by
            // the matching AppOptions list. An intercom device must still be both a master and an
            // intercom; a P.A. device only needs to be a master. The result is false if any device
            // fails or a lookup throws.
            bool invalid = false;
            errorMsg = "";
            string invalidItcDevs = "";
            string invalidPaDevs = "";

            if (itcDevsToTest == null)
                itcDevsToTest = AppOptions.intercomDevices;
            if (paDevsToTest == null)
                paDevsToTest = AppOptions.paDevices;

            // Check Intercom devices.
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Walks the list from its last entry to its first, so collected names come out in
                // reverse list order: devices A then B that both fail produce "B, A".
                for (int i = itcDevsToTest.Count - 1; i >= 0; --i)
                {
                    AppOptions.SpeakingDevice sd = itcDevsToTest[i];
                    try
                    {
                        device dev = (from d in db.devices
                                      where d.id == sd.id
                                      select d).Single();
                        if (!dev.ismaster || !dev.isintercom)
                        {
                            Solmevo.Utility.Logger.logError("Intercom Device no longer valid: " +
                                dev.devicename + ", Id: " + sd.id + ", Is Master: " +
                                dev.ismaster.ToString() + ", Is Intercom: " + dev.isintercom.ToString());
                            if (invalidItcDevs != "")
                                invalidItcDevs += ", ";
                            invalidItcDevs += dev.devicename;
                            sd.isValid = false;
                            invalid = true;
                            continue;
                        }
                        else
                        {
                            sd.isValid = true;
                        }
                    }
                    catch (Exception e)
                    {
                        // A device id with no single matching row makes Single throw. The error is
                        // logged, the result is marked invalid and the rest of this list is
                        // skipped, so entries with lower indices keep their earlier isValid value.
                        // The P.A. list below is still checked.
                        Solmevo.Utility.Logger.logError("Exception checking Intercom Devices.", e);
                        invalid = true;
                        break;
                    }
                }

                for (int i = paDevsToTest.Count - 1; i >= 0; --i)
                {
                    AppOptions.SpeakingDevice sd = paDevsToTest[i];
                    try
                    {
                        device dev = (from d in db.devices
                                      where d.id == sd.id
                                      select d).Single();
                        // P.A. devices are judged only on the master flag; their intercom flag is
                        // not consulted.
                        if (!dev.ismaster)
                        {
                            Solmevo.Utility.Logger.logError("P.A. Device no longer valid: " +
                                dev.devicename + ", Id: " + sd.id + ", Is Master: " +
                                dev.ismaster.ToString());
                            if (invalidPaDevs != "")
                                invalidPaDevs += ", ";
                            invalidPaDevs += dev.devicename;
                            sd.isValid = false;
                            invalid = true;
                            continue;
                        }
                        else
                        {
                            sd.isValid = true;
                        }
                    }
                    catch (Exception e)
                    {
                        // Same handling as the intercom loop: logged, marked invalid, and the
                        // remaining lower-index P.A. entries are not checked.
                        Solmevo.Utility.Logger.logError("Exception checking P.A. Devices.", e);
                        invalid = true;
                        break;
                    }
                }
            }

            bool ok;
            if (invalid)
            {
                // errorMsg lists intercom names after the ForIntercom resource text and P.A. names
                // after the ForPA text, each ending in a line break. If the only failures were
                // exceptions, no names were collected, so errorMsg stays empty while false is
                // still returned.
                if (invalidItcDevs != "")
                    errorMsg = Resources.ForIntercom + invalidItcDevs + "\n";

                if (invalidPaDevs != "")
                    errorMsg += Resources.ForPA + invalidPaDevs + "\n";

                ok = false;
            }
            else
            {
                ok = true;
            }

            return ok;
        }

        public static bool getIntercomDeviceParams(long deviceId, out string ip, out int gpoNumber, out int gpoPort)
        {
            // The outputs start at fixed defaults: an empty address, GPO number 1 and port 7262.
            // They keep these values whenever the lookup fails and false is returned.
            ip = "";
            gpoPort = 7262;
            gpoNumber = 1;

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    device dev = (from d in db.devices
                                  where d.id == deviceId
                                  select d).Single();
                    if (dev == null)
                        return false;

                    // On success the address and the intercom-control GPO number and port come
                    // straight from the device row.
                    ip = dev.ipaddress;
                    gpoNumber = dev.itccontrolgpo;
                    gpoPort = dev.itccontrolport;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        //============ Zones ============

        public static List<RecordData> getZones()
        {
            // Lists every zone as id and name, ordered by zone name, with the description carried
            // in extra for display.
            List<RecordData> zones = new List<RecordData>();

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                foreach (zone z in (from d in db.zones orderby d.zonename select d))
                {
                    RecordData dev = new RecordData(z.id, z.zonename)
                    {
                        extra = z.description
                    };
                    zones.Add(dev);
                }
            }

            return zones;
        }

        public static ZoneInfoList getZonesList()
        {
            // Uses the same name ordering as getZones, but wraps each zone entity in a ZoneInfo
            // built from it.
            ZoneInfoList zones = new ZoneInfoList();

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                foreach (zone z in (from d in db.zones orderby d.zonename select d))
                {
                    ZoneInfo dev = new ZoneInfo(z);
                    zones.Add(dev);
                }
            }

            return zones;
        }

        public static ZoneInfo getZone(long zoneId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Wraps the single zone with that id in a ZoneInfo. When the id matches no single
                // row, it returns null and records the exception in lastException.
                try
                {
                    return new ZoneInfo((from z in db.zones where z.id == zoneId select z).Single());
                }
                catch (Exception e)
                {
                    lastException = e;
                    return null;
                }
            }
        }

        public static bool zoneExists(string zoneName)
        {
            // True when any zone has exactly this name; query errors reach the caller.
            using (conductorDataContext db = new conductorDataContext(connectionString))
                return (from z in db.zones where z.zonename == zoneName select z).Count() > 0;
        }


        public static bool zoneExists(string zoneName, out long id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // id stays -1 when no zone has the name. With duplicate names, the id of the first
                // row the query returns is used.
                id = -1;
                var q = from z in db.zones where z.zonename == zoneName select z;
                if (q == null || q.Count() < 1)
                    return false;

                id = q.First().id;
                return true;
            }
        }

        public static bool isZoneInUse(long zoneId, out string example)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Looks for references to the zone in a fixed order: day template events, device
                // zone links, zone favourites, action destinations and map hotspots. It returns at
                // the first kind found, with example describing one such reference. If none is
                // found, example is set to "" and false is returned.
                var qevents = from ezl in db.eventzonelinks
                              where ezl.zoneid == zoneId
                              select ezl;
                if (qevents != null && qevents.Count() > 0)
                {
                    // The event's start time is rebuilt from stored ticks, as in
                    // audioSequenceInUse, and the template name comes through the event's
                    // association.
                    TimeSpan ts = new TimeSpan(qevents.First().scheduletemplateevent.starttime);
                    example = "day template event at " + ts.ToString() +
                        " in template " + qevents.First().scheduletemplateevent.scheduletemplate.name;
                    return true;
                }

                var qz = from zl in db.zonelinks where zl.zoneid == zoneId select zl;
                if (qz != null && qz.Count() > 0)
                {
                    example = "device '" + qz.First().device.devicename + "'";
                    return true;
                }

                // A favourite counts only when its itemkind is zone and one of its links holds
                // this zone id. An attribute favourite whose link happens to carry the same number
                // is therefore not a match.
                var qf = from f in db.favourites
                         where f.itemkind.Equals((int)DestinationType.zone)
                             && (from favs in db.favlinks where favs.favouriteid == f.id select favs.itemid).Contains(zoneId)
                         select f;
                if (qf.Count() > 0)
                {
                    example = "favourite '" + qf.First().name + "'";
                    return true;
                }

                var qat = from ac in db.actiondestlinks where ac.destkind == (int)DestinationType.zone && ac.destid == zoneId select ac;
                if (qat.Count() > 0)
                {
                    // The action's name is fetched with Single on the first matching destination
                    // link's action id.
                    example = "action '" + db.actions.Single(a => a.id == qat.First().actionid).name + "'";
                    return true;
                }

                var qh = from h in db.hotspots where h.linkkind == (int)Hotspot.LinkKind.Zone && h.linkid == zoneId select h;
                if (qh.Count() > 0)
                {
                    example = "hotspot '" + qh.First().name + "'";
                    return true;
                }
            }

            example = "";
            return false;
        }

        //=======

        public static SelectionList getAllZonesSelectionList()
        {
            // Builds a selection of every zone as zone-kind items, in whatever order the database
            // returns the rows.
            SelectionList zones = new SelectionList();

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                foreach (zone z in db.zones)
                {
                    zones.Add(new SelectionItem(DestinationType.zone, z.id));
                }
            }

            return zones;
        }

        //========

        public static int measureZoneNames(Font font)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Returns the pixel width of the widest zone name in the given font, with 20 as
                // the floor. With names measuring 15 and 48 pixels it returns 48; with no zones,
                // or only names narrower than 20, it returns 20.
                int maxLen = 20;
                foreach (zone zon in db.zones)
                {
                    int len = TextRenderer.MeasureText(zon.zonename, font).Width;
                    if (len > maxLen)
                        maxLen = len;
                }
                return maxLen;
            }
        }

        public static bool addZone(string zoneName, string zoneDescription, long groupId, List<RecordData> devices, out long newId)
        {
            // Inserts a zone together with its group and device links in one submit. newId stays
            // -1 unless the submit succeeds.
            newId = -1;
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                zone z = new zone()
                {
                    zonename = zoneName,
                    description = nullIfEmpty(zoneDescription)
                };
                // A negative groupId stores no group (NULL); zero or more is stored as the group
                // id.
                if (groupId < 0)
                    z.zonegroupid = null;
                else
                    z.zonegroupid = groupId;

                if (devices != null && devices.Count > 0)
                {
                    // Each RecordData becomes a zone link to its device id. A null or empty list
                    // inserts the zone with no devices.
                    foreach (RecordData dev in devices)
                    {
                        zonelink zl = new zonelink()
                        {
                            deviceid = dev.id
                        };
                        z.zonelinks.Add(zl);
                    }
                }
                db.zones.InsertOnSubmit(z);
                bool ok = submitChanges(db);
                if (ok)
                    newId = z.id;
                return ok;
            }
        }

        public static bool addZone(string zoneName, out long id)
        {
            // Minimal variant that stores only a name, with no description, group or device links.
            // id stays -1 unless the submit succeeds.
            id = -1;
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                zone z = new zone()
                {
                    zonename = zoneName,
                    description = null,
                    zonegroupid = null
                };
                db.zones.InsertOnSubmit(z);
                bool ok = submitChanges(db);
                if (ok)
                    id = z.id;
                return ok;
            }
        }

        public static bool deleteZone(string zoneName)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the single zone with that name. A missing or duplicated name makes
                    // Single throw and gives false with lastException set.
                    zone z = (from zn in db.zones
                              where zn.zonename == zoneName
                              select zn).Single();
                    if (z == null)
                        return true;

                    db.zones.DeleteOnSubmit(z);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static long findZoneID(string zoneName)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Returns the id of the single zone with that name. A missing or duplicated
                    // name gives -1 and records the exception.
                    zone z = (from zn in db.zones
                              where zn.zonename == zoneName
                              select zn).Single();
                    if (z == null)
                        return -1;
                    return z.id;
                }
                catch (Exception e)
                {
                    lastException = e;
                    return -1;
                }
            }
        }

        public static bool updateZone(long zoneId, string zoneName, string zoneDesc, long groupId, List<RecordData> devices)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Overwrites the name, description and group of the zone with that id,
                    // applying the same null rules as addZone.
                    zone z = (from zn in db.zones
                              where zn.id == zoneId
                              select zn).Single();
                    if (z == null)
                        return false;

                    z.zonename = zoneName;
                    z.description = nullIfEmpty(zoneDesc);
                    if (groupId < 0)
                        z.zonegroupid = null;
                    else
                        z.zonegroupid = groupId;

                    // devices decides what happens to the links. null leaves the existing zone
                    // links untouched, while any list, even an empty one, replaces them all, so an
                    // empty list unlinks every device.
                    if (devices != null)
                    {
                        // Old links are queued for deletion and removed from the entity's
                        // collection before the new ones are added. The one submit then deletes
                        // the old rows and inserts the new ones together.
                        db.zonelinks.DeleteAllOnSubmit(z.zonelinks);
                        z.zonelinks.Clear();
                        foreach (RecordData dev in devices)
                        {
                            zonelink zl = new zonelink()
                            {
                                deviceid = dev.id
                            };
                            z.zonelinks.Add(zl);
                        }
                    }

                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool addDevicesToZone(long zoneId, SelectionList deviceList)
        {
            // ngood counts problems despite its name. A device id with no single matching row, any
            // exception and a failed submit each add one. The result is true only when the count
            // stays 0.
            int ngood = 0;

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                foreach (SelectionItem item in deviceList)
                {
                    try
                    {
                        device d = (from dev in db.devices
                                    where dev.id == item.id
                                    select dev).Single();
                        if (d == null)
                        {
                            ngood++;
                            continue;
                        }

                        // A device that already has a link to this zone is skipped, so repeated
                        // calls do not create duplicate links. Links for devices that were found
                        // are still submitted even when other ids failed.
                        IEnumerable<zonelink> qzl = from zl in d.zonelinks where zl.zoneid == zoneId select zl;
                        if (qzl == null || qzl.Count() == 0)
                        {
                            // Only zoneid is set here; adding the link to the device's collection
                            // supplies the device side.
                            zonelink zl = new zonelink()
                            {
                                zoneid = zoneId
                            };
                            d.zonelinks.Add(zl);
                        }
                    }
                    catch
                    {
                        ngood++;
                    }
                }

                if (!submitChanges(db))
                    ngood++;
            }

            return ngood == 0;
        }

        public static bool deviceInUse(long deviceId, out string example)
        {
            example = "";

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Checks action destinations, device favourites and hotspots, in that order, for
                // references to the device, and returns at the first hit with example naming it.
                // example stays "" otherwise. Zone links are not among the checks.
                var qd = from ac in db.actiondestlinks where ac.destkind == (int)DestinationType.device && ac.destid == deviceId select ac;
                if (qd.Count() > 0)
                {
                    example = "Action '" + db.actions.Single(a => a.id == qd.First().actionid).name + "'";
                    return true;
                }

                var qf = from f in db.favourites
                         where f.itemkind.Equals((int)DestinationType.device)
                             && (from favs in db.favlinks where favs.favouriteid == f.id select favs.itemid).Contains(deviceId)
                         select f;
                if (qf.Count() > 0)
                {
                    example = "Favourite '" + qf.First().name + "'";
                    return true;
                }

                var qh = from h in db.hotspots where h.linkkind.Equals(Hotspot.LinkKind.Device) && h.linkid.Equals(deviceId) select h;
                if (qh.Count() > 0)
                {
                    example = "Hotspot '" + qh.First().name + "'";
                    return true;
                }
            }

            return false;
        }

        public static string zoneName(long zoneId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Returns the zone's name, or "" when the id matches no single row or any
                    // error occurs; lastException is not set.
                    zone z = (from zn in db.zones
                              where zn.id == zoneId
                              select zn).Single();
                    if (z == null)
                        return "";
                    return z.zonename;
                }
                catch
                {
                    return "";
                }
            }
        }

        public static bool removeDeviceFromZone(long deviceId, long zoneId)
        {
            // As in addDevicesToZone, ngood counts problems, and the result is true only when
            // there are none.
            int ngood = 0;
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    device d = (from dev in db.devices
                                where dev.id == deviceId
                                select dev).Single();
                    if (d == null)
                    {
                        ngood++;
                    }
                    else
                    {
                        // Every link between this device and the zone is queued for deletion. A
                        // device with no such link still submits an empty change set and returns
                        // true.
                        foreach (zonelink zl in d.zonelinks.Where(z => z.zoneid == zoneId))
                        {
                            db.zonelinks.DeleteOnSubmit(zl);
                        }

                        if (!submitChanges(db))
                            ngood++;
                    }
                }
                catch
                {
                    ngood++;
                }
            }

            return ngood == 0;
        }

        /// <summary>
        /// The number of devices that are linked to this zone.
        /// </summary>
        /// <param name="zoneId">Zone Id.</param>
        /// <returns>Number of devices.</returns>
        public static long numDevicesInZone(long zoneId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Counts zone link rows for the zone in the database; query errors reach the
                // caller.
                return (from zl in db.zonelinks where zl.zoneid == zoneId select zl).Count();
            }
        }

        //=================

        public static bool isZoneGroupInUse(ZoneGroupInfo zgroup, out string example)
        {
            example = "";
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Checks member zones, zone-group favourites and action destinations, in that
                // order. example names the first reference found and stays "" when there is none.
                var qz = from z in db.zones where z.zonegroupid == zgroup.id select z;
                if (qz.Count() > 0)
                {
                    example = "zone '" + qz.First().zonename + "'";
                    return true;
                }

                var qf = from f in db.favourites
                         where f.itemkind.Equals((int)DestinationType.zoneGroup)
                             && (from favs in db.favlinks where favs.favouriteid == f.id select favs.itemid).Contains(zgroup.id)
                         select f;
                if (qf.Count() > 0)
                {
                    example = "favourite '" + qf.First().name + "'";
                    return true;
                }

                var qat = from ac in db.actiondestlinks where ac.destkind == (int)DestinationType.zoneGroup && ac.destid == zgroup.id select ac;
                if (qat.Count() > 0)
                {
                    example = "action '" + db.actions.Single(a => a.id == qat.First().actionid).name + "'";
                    return true;
                }
            }

            return false;
        }

        public static bool deleteZoneGroup(ZoneGroupInfo group)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // The @ prefix lets the parameter named group be used inside the query
                    // expression, where group is a contextual keyword.
                    zonegroup z = (from zn in db.zonegroups
                                   where zn.id == @group.id
                                   select zn).Single();
                    if (z == null)
                        return false;

                    db.zonegroups.DeleteOnSubmit(z);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool zoneGroupNameExists(string groupName)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // True when any zone group has exactly this name.
                var qz = from z in db.zonegroups where z.groupname == groupName select z;
                if (qz == null || qz.Count() < 1)
                    return false;
                return true;
            }
        }

        public static bool zoneGroupExists(long id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // True when a zone group row with this id exists.
                var qz = from z in db.zonegroups where z.id == id select z;
                if (qz == null || qz.Count() < 1)
                    return false;
                return true;
            }
        }

        public static bool addZoneGroup(ZoneGroupInfo group, out long newId)
        {
            newId = -1;
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // The colour is stored as its 32-bit ARGB integer, so opaque white is stored as
                // -1. newId stays -1 unless the submit succeeds.
                zonegroup z = new zonegroup()
                {
                    groupname = group.name,
                    colour = group.colour.ToArgb()
                };
                db.zonegroups.InsertOnSubmit(z);
                bool ok = submitChanges(db);
                if (ok)
                    newId = z.id;
                return ok;
            }
        }

        public static bool updateZoneGroup(ZoneGroupInfo group)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Rewrites the name and ARGB colour of the group with the info's id; a missing
                    // id makes Single throw and gives false.
                    zonegroup z = (from zn in db.zonegroups
                                   where zn.id == @group.id
                                   select zn).Single();
                    if (z == null)
                        return false;

                    z.groupname = group.name;
                    z.colour = group.colour.ToArgb();

                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static string zoneGroupName(long zoneGroupId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Returns the group's name, or "" on any failure, without setting
                    // lastException.
                    zonegroup z = (from zn in db.zonegroups
                                   where zn.id == zoneGroupId
                                   select zn).Single();
                    if (z == null)
                        return "";
                    return z.groupname;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The number of devices that are linked to zones in this zone group.
        /// </summary>
        /// <param name="zoneGroupId">Zone Group Id.</param>
        /// <returns>Number of devices.</returns>
        public static long numDevicesInZoneGroup(long zoneGroupId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Sums the zone link counts of each zone in the group, one count query per zone.
                // Member zones holding 3 and 4 links give 7. A device linked to two zones of the
                // group is counted once per link.
                var zones = from z in db.zones where z.zonegroupid == zoneGroupId select z;
                if (zones == null)
                    return 0;

                long ndevs = 0;
                foreach (zone zn in zones)
                {
                    var q = from zl in db.zonelinks where zl.zoneid == zn.id select zl;
                    int nz = q.Count();
                    ndevs += nz;
                }

                return ndevs;
            }
        }

        //=== Attributes =======


        public static bool isAttributeInUse(AttributeInfo attribute, out string example)
        {
            example = "";
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Checks device attribute links, attribute favourites and action destinations, in
                // that order, and returns at the first hit with example naming it. Query errors
                // reach the caller.
                var qa = from a in db.attrlinks where a.attrid == attribute.id select a;
                if (qa.Count() > 0)
                {
                    example = "Device '" + qa.First().device.devicename + "'";
                    return true;
                }

                var qf = from f in db.favourites
                         where f.itemkind.Equals((int)DestinationType.attribute)
                             && (from favs in db.favlinks where favs.favouriteid == f.id select favs.itemid).Contains(attribute.id)
                         select f;
                if (qf.Count() > 0)
                {
                    example = "favourite '" + qf.First().name + "'";
                    return true;
                }

                var qat = from ac in db.actiondestlinks where ac.destkind == (int)DestinationType.attribute && ac.destid == attribute.id select ac;
                if (qat.Count() > 0)
                {
                    example = "action '" + db.actions.Single(a => a.id == qat.First().actionid).name + "'";
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Find the longest string.
        /// </summary>
        /// <param name="font">Text font.</param>
        /// <returns>Length of longest string in pixels.</returns>
        public static int measureAttributeLabels(Font font)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // As in measureZoneNames, 20 pixels is the floor, so no attributes, or only
                // narrower labels, give 20.
                int maxLen = 20;
                foreach (attr attribute in db.attrs)
                {
                    int len = TextRenderer.MeasureText(attribute.attrname, font).Width;
                    if (len > maxLen)
                        maxLen = len;
                }
                return maxLen;
            }
        }

        public static bool deleteAttribute(AttributeInfo attribute)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the attribute with the info's id. No single match makes Single
                    // throw, which gives false with lastException set.
                    attr a = (from attrs in db.attrs
                              where attrs.id == attribute.id
                              select attrs).Single();
                    if (a == null)
                        return false;

                    db.attrs.DeleteOnSubmit(a);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool addAttribute(AttributeInfo attr, out long newId)
        {
            newId = -1;
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // The type is written as Conductor.attr because the parameter named attr hides the
                // type name inside this method. The description is always stored as NULL here.
                Conductor.attr a = new Conductor.attr
                {
                    attrname = attr.name,
                    description = null,
                    colour = attr.colour.ToArgb()
                };
                db.attrs.InsertOnSubmit(a);
                bool ok = submitChanges(db);
                if (ok)
                    newId = a.id;
                return ok;
            }
        }

        public static bool addAttribute(string attrName, out long newId)
        {
            newId = -1;
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Creates an attribute with only a name. Its colour is set to white, which is
                // stored as -1 in ARGB form.
                attr a = new attr
                {
                    attrname = attrName,
                    description = null,
                    colour = Color.White.ToArgb()
                };
                db.attrs.InsertOnSubmit(a);
                bool ok = submitChanges(db);
                if (ok)
                    newId = a.id;

                return ok;
            }
        }

        public static bool updateAttribute(AttributeInfo attr)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Qualified as Conductor.attr for the same reason as in addAttribute: the
                    // parameter attr hides the type name. Only the name and colour are rewritten.
                    Conductor.attr a = (from attrs in db.attrs
                              where attrs.id == attr.id
                              select attrs).Single();
                    if (a == null)
                        return false;

                    a.attrname = attr.name;
                    a.colour = attr.colour.ToArgb();

                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool attributeExists(long id)
        {
            // True when an attribute row with this id exists.
            using (conductorDataContext db = new conductorDataContext(connectionString))
                return (from a in db.attrs where a.id == id select a).Count() > 0;
        }

        public static bool attributeExists(string attrName)
        {
            // True when any attribute has exactly this name.
            using (conductorDataContext db = new conductorDataContext(connectionString))
                return (from a in db.attrs where a.attrname == attrName select a).Count() > 0;
        }

        public static bool attributeExists(string attrName, out long id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // id stays -1 when no attribute has the name. With duplicates, the first row's id
                // is returned.
                var qa = from a in db.attrs where a.attrname == attrName select a;
                if (qa == null || qa.Count() < 1)
                {
                    id = -1;
                    return false;
                }

                id = qa.First().id;
                return true;
            }
        }

        public static string attributeName(long attrId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Returns the attribute's name, or "" on any failure, without setting
                    // lastException.
                    attr a = (from attrs in db.attrs
                              where attrs.id == attrId
                              select attrs).Single();
                    if (a == null)
                        return "";
                    return a.attrname;
                }
                catch
                {
                    return "";
                }
            }
        }

        public static AttributeInfoList getAttributesList()
        {
            AttributeInfoList attrlist = new AttributeInfoList();

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Returns the attributes ordered by name. On an error it sets lastException
                    // and returns whatever was added before the failure.
                    var qa = from attrs in db.attrs orderby attrs.attrname select attrs;
                    if (qa != null)
                    {
                        foreach (attr a in qa)
                        {
                            attrlist.Add(new AttributeInfo(a));
                        }
                    }
                }
                catch (Exception e)
                {
                    lastException = e;
                }

                return attrlist;
            }
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this method. A missing attribute throws
        /// inside Single and is turned into null by the bare catch.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static AttributeInfo getAttribute(long attrId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    attr a = (from attrs in db.attrs
                              where attrs.id == attrId
                              select attrs).Single();
                    if (a == null)
                        return null;

                    return new AttributeInfo(a.id, a.attrname, a.colour);
                }
                catch
                {
                    return null;
                }
            }
        }

        public static long numDevicesWithAttribute(long attrId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Counts attribute link rows for the attribute, that is, the devices tagged with
                // it.
                return (from a in db.attrlinks where a.attrid == attrId select a).Count();
            }
        }

        //======================= Schedule =========================

        public static bool scheduleTemplateExists(string templateName)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // True when any day template has exactly this name.
                var qs = from t in db.scheduletemplates where t.name == templateName select t;
                if (qs == null || qs.Count() < 1)
                    return false;

                return true;
            }
        }

        public static bool scheduleTemplateInUse(long id)
        {
            // True when any schedule item dated today or later uses the template. The query
            // compares the year, then the month, then the day. If today is in month M of year Y,
            // an item on today's day or later in M counts, as does any item in a later month or
            // year, while an item on an earlier day of M does not.
            DateTime today = DateTime.Today;

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                var q = from si in db.scheduleitems
                        where si.templateid == id &&
                            (si.year > today.Year ||
                             (si.year == today.Year &&
                              (si.month > today.Month ||
                               (si.month == today.Month && si.dayofmonth >= today.Day))))
                        select si;
                return q.Count() > 0;
            }
        }

        public static bool addScheduleTemplate(string templatename, Color colour)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Inserts the template; no id is returned to the caller.
                scheduletemplate s = new scheduletemplate()
                {
                    name = templatename,
                    colour = colour.ToArgb()
                };
                db.scheduletemplates.InsertOnSubmit(s);
                return submitChanges(db);
            }
        }

        public static bool updateScheduleTemplate(long id, string templateName, Color templateColour)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Rewrites the template's name and ARGB colour; a missing id makes Single
                    // throw and gives false.
                    scheduletemplate st = (from t in db.scheduletemplates
                                           where t.id == id
                                           select t).Single();
                    if (st == null)
                        return false;

                    st.name = templateName;
                    st.colour = templateColour.ToArgb();
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool deleteScheduleTemplate(long templateId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the template with that id without checking whether schedule items
                    // still use it; scheduleTemplateInUse is the check for future use.
                    scheduletemplate st = (from t in db.scheduletemplates
                                           where t.id == templateId
                                           select t).Single();
                    if (st == null)
                        return false;

                    db.scheduletemplates.DeleteOnSubmit(st);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool duplicateScheduleTemplate(long id, string templatename, Color colour)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Creates a template with the given name and colour and copies every event of
                    // the source into it in one submit. Each copied event keeps its start ticks,
                    // sequence, trigger, name, colour and zone links. Schedule items using the
                    // source are not copied, so the new template starts unassigned.
                    scheduletemplate st = (from t in db.scheduletemplates
                                           where t.id == id
                                           select t).Single();
                    if (st == null)
                        return false;

                    scheduletemplate newSt = new scheduletemplate()
                    {
                        name = templatename,
                        colour = colour.ToArgb()
                    };

                    foreach (scheduletemplateevent evt in st.scheduletemplateevents)
                    {
                        scheduletemplateevent newEvt = new scheduletemplateevent()
                        {
                            starttime = evt.starttime,
                            sequenceid = evt.sequenceid,
                            triggerid = evt.triggerid,
                            eventname = evt.eventname,
                            colour = evt.colour
                        };

                        // Each copied event gets new zone link rows carrying only the zone id;
                        // they pick up the new event's id when the whole template is inserted.
                        foreach (eventzonelink zl in evt.eventzonelinks)
                        {
                            eventzonelink newZl = new eventzonelink()
                            {
                                zoneid = zl.zoneid
                            };
                            newEvt.eventzonelinks.Add(newZl);
                        }
                        newSt.scheduletemplateevents.Add(newEvt);
                    }

                    db.scheduletemplates.InsertOnSubmit(newSt);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool addScheduleTemplateEvent(long templateId, TimeSpan time, long seqId, long triggerId, string evtName, Color evtColour, ZoneInfoList zones, out long eventId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // time is stored as TimeSpan ticks, so 08:30 becomes 306000000000, and colour as
                // its ARGB integer.
                scheduletemplateevent evt = new scheduletemplateevent();
                evt.templateid = templateId;
                evt.starttime = time.Ticks;
                evt.eventname = evtName;
                evt.colour = evtColour.ToArgb();
                // A seqId or triggerId below 0, such as -1, stores NULL, meaning the event has no
                // sequence or no trigger.
                if (seqId > -1)
                    evt.sequenceid = seqId;
                else
                    evt.sequenceid = null;

                // Set trigger.
                if (triggerId > -1)
                    evt.triggerid = triggerId;
                else
                    evt.triggerid = null;

                // One event zone link is added per zone in the list; a null list throws here,
                // before anything is submitted.
                foreach (ZoneInfo zinfo in zones)
                {
                    eventzonelink zonelink = new eventzonelink()
                    {
                        zoneid = zinfo.id
                    };
                    evt.eventzonelinks.Add(zonelink);
                }

                db.scheduletemplateevents.InsertOnSubmit(evt);
                bool ok = submitChanges(db);
                // eventId is taken from the entity whether or not the submit succeeded, so it
                // holds a database id only when true is returned.
                eventId = evt.id;
                return ok;
            }
        }

        public static bool updateScheduleTemplateEvent(long eventId, TimeSpan time, long seqId, long triggerId, string evtName, Color evtColour, ZoneInfoList zones)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Applies the same tick, colour and null rules as addScheduleTemplateEvent to
                    // the event with that id. The zone list then replaces all of its existing zone
                    // links.
                    scheduletemplateevent evt = (from e in db.scheduletemplateevents
                                                 where e.id == eventId
                                                 select e).Single();
                    if (evt == null)
                        return false;

                    evt.starttime = time.Ticks;
                    evt.eventname = evtName;
                    evt.colour = evtColour.ToArgb();
                    if (seqId > -1)
                        evt.sequenceid = seqId;
                    else
                        evt.sequenceid = null;

                    // Set trigger.
                    if (triggerId > -1)
                        evt.triggerid = triggerId;
                    else
                        evt.triggerid = null;

                    // Old links are queued for deletion and cleared from the collection before the
                    // new ones are added, so one submit swaps the whole set.
                    db.eventzonelinks.DeleteAllOnSubmit(evt.eventzonelinks);
                    evt.eventzonelinks.Clear();
                    foreach (ZoneInfo zinfo in zones)
                    {
                        eventzonelink zonelink = new eventzonelink()
                        {
                            zoneid = zinfo.id
                        };
                        evt.eventzonelinks.Add(zonelink);
                    }

                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool deleteScheduleTemplateEvent(long eventId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the event with that id; a missing id makes Single throw and gives
                    // false with lastException set.
                    scheduletemplateevent evt = (from e in db.scheduletemplateevents
                                                 where e.id == eventId
                                                 select e).Single();
                    if (evt == null)
                        return false;

                    db.scheduletemplateevents.DeleteOnSubmit(evt);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool zoneSelectorFavouriteExists(string favName)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // True when any favourite has exactly this name.
                var qf = from f in db.favourites where f.name == favName select f;
                if (qf == null || qf.Count() < 1)
                    return false;

                return true;
            }
        }

        public static bool deleteZoneSelectorFavourite(string favName)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the favourite by name. A missing or duplicated name makes Single
                    // throw and gives false.
                    favourite f = (from fav in db.favourites
                                   where fav.name == favName
                                   select fav).Single();
                    if (f == null)
                        return false;

                    db.favourites.DeleteOnSubmit(f);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool addZoneSelectorFavourite(string favName, SelectionList ids)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // The favourite stores one itemkind, taken from the first selection item, so ids
                // needs at least one item. numDevicesInFavourite and the ...InUse checks read
                // every link with that single kind.
                favourite fav = new favourite()
                {
                    name = favName,
                    itemkind = (int)ids[0].kind
                };

                // Each item becomes a link holding only its id; an item's own kind is not stored.
                foreach (SelectionItem id in ids)
                {
                    favlink favlink = new favlink()
                    {
                        itemid = id.id
                    };
                    fav.favlinks.Add(favlink);
                }

                db.favourites.InsertOnSubmit(fav);
                return submitChanges(db);
            }
        }

        public static string favouriteName(long favId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Returns the favourite's name, or "" on any failure, without setting
                    // lastException.
                    favourite f = (from fav in db.favourites
                                   where fav.id == favId
                                   select fav).Single();
                    if (f == null)
                        return "";
                    return f.name;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The number of devices that are linked to this favourite.
        /// </summary>
        /// <param name="favId">Favourite Id.</param>
        /// <returns>Number of devices.</returns>
        public static long numDevicesInFavourite(long favId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Each linked id is counted according to the favourite's kind. Zones and zone
                    // groups count by their zone links, attributes by their attribute links, and
                    // devices as one each. A zone favourite linking zones that hold 2 and 5
                    // devices gives 7. Kinds not listed add nothing, and any exception gives 0.
                    favourite fav = (from fv in db.favourites
                                     where fv.id == favId
                                     select fv).Single();
                    if (fav == null)
                        return 0;

                    long totaldevs = 0;

                    // The counting helpers below each open their own context, so all ids are read
                    // into a plain list before any helper runs.
                    List<long> ids = new List<long>();
                    foreach (favlink l in fav.favlinks)
                    {
                        ids.Add(l.itemid);      // Need to do this to avoid deadlock with LINQ.
                    }

                    foreach (long id in ids)
                    {
                        switch ((DestinationType)fav.itemkind)
                        {
                            case DestinationType.zone:
                                totaldevs += numDevicesInZone(id);
                                break;
                            case DestinationType.zoneGroup:
                                totaldevs += numDevicesInZoneGroup(id);
                                break;
                            case DestinationType.attribute:
                                totaldevs += numDevicesWithAttribute(id);
                                break;
                            case DestinationType.device:
                                totaldevs++;
                                break;
                        }
                    }
                    return totaldevs;
                }
                catch
                {
                    return 0;
                }
            }
        }

        public static bool updateScheduleItem(long itemId, long templateId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Reassigns the item's template; a missing id makes Single throw and gives
                    // false with lastException set.
                    scheduleitem i = (from d in db.scheduleitems
                                      where d.id == itemId
                                      select d).Single();
                    if (i == null)
                        return false;

                    i.templateid = templateId;
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool addScheduleItem(int dayNumber, int Month, int Year, long templateId, out long itemId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // No check is made for an existing item on the same date, so this can add a second
                // item for a date. itemId is read from the entity whether or not the submit
                // succeeded.
                scheduleitem s = new scheduleitem()
                {
                    dayofmonth = dayNumber,
                    month = Month,
                    year = Year,
                    templateid = templateId
                };

                db.scheduleitems.InsertOnSubmit(s);
                bool ok = submitChanges(db);
                itemId = s.id;
                return ok;
            }
        }

        public static bool deleteScheduleItem(long itemId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the schedule item with that id; a missing id gives false with
                    // lastException set.
                    scheduleitem i = (from d in db.scheduleitems
                                      where d.id == itemId
                                      select d).Single();
                    if (i == null)
                        return false;

                    db.scheduleitems.DeleteOnSubmit(i);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool scheduleItemExists(int day, int month, int year, out long itemId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Finds the item for one calendar date. No match and more than one match both make
                // Single throw, so either gives false with itemId left at -1.
                itemId = -1;
                try
                {
                    scheduleitem i = (from d in db.scheduleitems
                                      where d.dayofmonth == day && d.month == month && d.year == year
                                      select d).Single();
                    if (i != null)
                    {
                        itemId = i.id;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        public static bool setScheduleItemRange(long templateId, RangeDays.Kind days, DateTime start, DateTime end, bool overwrite)
        {
            // Applies a template to every day from start to end whose weekday RangeDays.isValid
            // accepts for days, queuing all changes and submitting them once at the end. A
            // negative templateId clears the matching days instead. Otherwise a day with no item
            // gets a new one, and a day that has an item is changed only when overwrite is true.
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // The loop compares full DateTime values. If end's time of day is earlier than
                // start's, the last date is not visited; for example, a start at 10:00 and an end
                // at 09:00 two days later covers only two dates.
                for (DateTime day = start; day <= end; day = day.AddDays(1))
                {
                    if (RangeDays.isValid(days, day.DayOfWeek))
                    {
                        var q = from d in db.scheduleitems
                                where d.dayofmonth == day.Day && d.month == day.Month && d.year == day.Year
                                select d;
                        if (templateId < 0)
                        {
                            // Clearing queues deletion of every item found for that date,
                            // including duplicates.
                            if (q != null)
                                db.scheduleitems.DeleteAllOnSubmit(q);
                        }
                        else
                        {
                            // The query reads saved rows only, not inserts queued earlier in this
                            // loop. Each date is visited once, so a date never sees its own
                            // pending insert.
                            if (q == null || q.Count() < 1)
                            {
                                scheduleitem s = new scheduleitem()
                                {
                                    dayofmonth = day.Day,
                                    month = day.Month,
                                    year = day.Year,
                                    templateid = templateId
                                };
                                db.scheduleitems.InsertOnSubmit(s);
                            }
                            else if (overwrite)
                            {
                                // Single throws when a date already has several items; that date
                                // is then left unchanged and the loop carries on.
                                try
                                {
                                    q.Single().templateid = templateId;
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                return submitChanges(db);
            }
        }

        //======================================================

        public static bool addEmailList(string name, string addresses, string replyTo, string body, out long listId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // The reply address is stored in the relyaddress column. listId is read from the
                // entity whether or not the submit succeeded.
                emaillist l = new emaillist()
                {
                    name = name,
                    addresses = addresses,
                    relyaddress = replyTo,
                    body = body
                };
                db.emaillists.InsertOnSubmit(l);
                bool ok = submitChanges(db);
                listId = l.id;
                return ok;
            }
        }

        public static bool emailListExists(string listName)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // True when any email list has exactly this name.
                return (from l in db.emaillists
                        where l.name == listName
                        select l).Count() > 0;
            }
        }

        public static bool emailListInUse(long emailListId, out string example)
        {
            example = "";

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Only buttons are searched for references to the list. example names the first
                // button found and stays "" otherwise.
                var qb = from b in db.buttons where b.emaillistid == emailListId select b;
                if (qb != null && qb.Count() > 0)
                {
                    example = "Button '" + qb.First().caption + "'";
                    return true;
                }
            }

            return false;
        }

        public static bool updateEmailList(long id, string name, string replyTo, string addresses, string bodyText)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // In this signature replyTo comes before addresses, the reverse of
                    // addEmailList's order. A missing id makes Single throw and gives false.
                    emaillist l = (from d in db.emaillists
                                   where d.id == id
                                   select d).Single();
                    if (l == null)
                        return false;

                    l.name = name;
                    l.addresses = addresses;
                    l.relyaddress = replyTo;
                    l.body = bodyText;
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool deleteEmailList(long listId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the list with that id without checking buttons; emailListInUse is
                    // that check.
                    emaillist l = (from d in db.emaillists
                                   where d.id == listId
                                   select d).Single();
                    if (l == null)
                        return false;

                    db.emaillists.DeleteOnSubmit(l);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        //================================================================

        public static bool addTrigger(string triggerName, string triggerDesc, bool enabled, List<long> actionIds, out long newId)
        {
            newId = -1;
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Creates a trigger with its ordered action links in one submit. newId stays -1
                // unless the submit succeeds.
                trigger t = new trigger()
                {
                    name = triggerName,
                    description = nullIfEmpty(triggerDesc),
                    enabled = enabled
                };

                // Links are numbered from 1 in list order, so action ids 7, 3 and 9 are stored
                // with ordering 1, 2 and 3.
                int order = 1;
                foreach (long id in actionIds)
                {
                    triggeractionlink l = new triggeractionlink()
                    {
                        actionid = id,
                        ordering = order++
                    };
                    t.triggeractionlinks.Add(l);
                }

                db.triggers.InsertOnSubmit(t);
                bool ok = submitChanges(db);
                if (ok)
                    newId = t.id;
                return ok;
            }
        }

        public static bool updateTrigger(long tid, string triggerName, string triggerDesc, bool enabled, List<long> actionIds)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Rewrites the name, description and enabled flag, then replaces all action
                    // links, renumbered from 1 as in addTrigger. Any exception, including no
                    // trigger with that id, returns false without setting lastException.
                    trigger t = (from d in db.triggers
                                 where d.id == tid
                                 select d).Single();
                    t.name = triggerName;
                    t.description = nullIfEmpty(triggerDesc);
                    t.enabled = enabled;

                    // Remove existing links
                    db.triggeractionlinks.DeleteAllOnSubmit(t.triggeractionlinks);
                    t.triggeractionlinks.Clear();

                    // Add new links.
                    int order = 1;
                    foreach (long id in actionIds)
                    {
                        triggeractionlink l = new triggeractionlink()
                        {
                            actionid = id,
                            ordering = order++
                        };
                        t.triggeractionlinks.Add(l);
                    }

                    return submitChanges(db);
                }
                catch
                {
                    return false;
                }
            }
        }

        public static bool deleteTrigger(long id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the trigger with that id without checking references; triggerInUse
                    // is that check.
                    trigger t = (from d in db.triggers
                                 where d.id == id
                                 select d).Single();
                    if (t == null)
                        return false;

                    db.triggers.DeleteOnSubmit(t);

                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static string triggerName(long id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Returns the trigger's name, or "" on failure with lastException set.
                    trigger t = (from d in db.triggers
                                 where d.id == id
                                 select d).Single();
                    if (t == null)
                        return "";
                    return t.name;
                }
                catch (Exception e)
                {
                    lastException = e;
                    return "";
                }
            }
        }

        public static bool triggerExists(string triggerName)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // True when any trigger has exactly this name.
                return (from t in db.triggers
                        where t.name == triggerName
                        select t).Count() > 0;
            }
        }

        public static bool triggerInUse(long triggerId, out string example)
        {
            example = "";
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Checks day template events first, then buttons. example describes the first
                // reference found and stays "" when there is none.
                var qt = from e in db.scheduletemplateevents where e.triggerid == triggerId select e;
                if (qt != null && qt.Count() > 0)
                {
                    scheduletemplateevent evt = qt.First();
                    TimeSpan s = new TimeSpan(evt.starttime);
                    example = "event at " + s.ToString() + " in day template '" + evt.scheduletemplate.name + "'";
                    return true;
                }

                var qb = from t in db.buttons where t.triggerid == triggerId select t;
                if (qb != null && qb.Count() > 0)
                {
                    example = "Button '" + qb.First().caption + "'";
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Answer true if the given action is used in a trigger.
        /// </summary>
        /// <param name="actionId">Action id.</param>
        /// <param name="example">An example of where the action is used.</param>
        /// <returns>True if used, else false.</returns>
        public static bool actionIsInUse(long actionId, out string example)
        {
            // example starts as "button" and is replaced only when a trigger link is found.
            // triggeractionlinks is the only table searched.
            example = "button";
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                var qb = from t in db.triggeractionlinks where t.actionid == actionId select t;
                if (qb != null && qb.Count() > 0)
                {
                    example = "Trigger '" + qb.First().trigger.name + "'";
                    return true;
                }
            }

            return false;
        }

        public static bool actionExists(string actionName)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // True when any action has exactly this name.
                return (from t in db.actions
                        where t.name == actionName
                        select t).Count() > 0;
            }
        }

        public static bool addAction(string name, string desc, ActionKind actionKind, ParamList parameters, SelectionList sel, out long id)
        {
            id = -1;
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Creates an action with its parameters and destinations in one submit. id stays
                // -1 unless the submit succeeds.
                action a = new action()
                {
                    name = name,
                    description = nullIfEmpty(desc),
                    kind = (int)actionKind
                };

                // Each key of parameters becomes a name/value row; a null parameters list stores
                // none.
                if (parameters != null)
                {
                    foreach (string key in parameters.Keys)
                    {
                        actionparam p = new actionparam()
                        {
                            name = key,
                            value = parameters[key]
                        };
                        a.actionparams.Add(p);
                    }
                }

                // Each selection item becomes a destination link with its kind stored as an
                // integer; a null sel list stores none.
                if (sel != null)
                {
                    foreach (SelectionItem item in sel)
                    {
                        actiondestlink d = new actiondestlink()
                        {
                            destid = item.id,
                            destkind = (int)item.kind
                        };
                        a.actiondestlinks.Add(d);
                    }
                }

                db.actions.InsertOnSubmit(a);
                bool ok = submitChanges(db);
                if (ok)
                    id = a.id;

                return ok;
            }
        }

        public static bool updateAction(long id, string name, string desc, ActionKind action, ParamList parameters, SelectionList sel)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Qualified as Conductor.action because the parameter named action hides the
                    // type name inside this method. A missing id makes Single throw and returns
                    // false without setting lastException.
                    Conductor.action a = (from d in db.actions
                                where d.id == id
                                select d).Single();
                    a.name = name;
                    a.description = nullIfEmpty(desc);
                    a.kind = (int)action;

                    // Existing parameters are queued for deletion before the null check, so
                    // passing null for parameters leaves the action with no parameters at all.
                    db.actionparams.DeleteAllOnSubmit(a.actionparams);
                    a.actionparams.Clear();
                    if (parameters != null)
                    {
                        foreach (string key in parameters.Keys)
                        {
                            actionparam p = new actionparam()
                            {
                                name = key,
                                value = parameters[key]
                            };
                            a.actionparams.Add(p);
                        }
                    }

                    // Destination links follow the same rule: a null sel removes every
                    // destination.
                    db.actiondestlinks.DeleteAllOnSubmit(a.actiondestlinks);
                    a.actiondestlinks.Clear();
                    if (sel != null)
                    {
                        actiondestlink d;
                        foreach (SelectionItem item in sel)
                        {
                            d = new actiondestlink()
                            {
                                destid = item.id,
                                destkind = (int)item.kind
                            };
                            a.actiondestlinks.Add(d);
                        }
                    }

                    return submitChanges(db);
                }
                catch
                {
                    return false;
                }
            }
        }

        public static bool deleteAction(long actionId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    action a = (from d in db.actions
                                where d.id == actionId
                                select d).Single();
                    if (a == null)
                        return false;

                    db.actions.DeleteOnSubmit(a);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static actionparam findActionParameter(action act, ParamName paramName)
        {
            // Returns the first parameter whose name matches the enum name of paramName, ignoring
            // case, so a stored "Volume" matches ParamName.volume. When the action has no
            // parameters, null is returned.
            if (act.actionparams == null || act.actionparams.Count < 1)
                return null;

            string nname = paramName.ToString();
            foreach (actionparam ap in act.actionparams)
            {
                if (ap.name.Equals(nname, StringComparison.InvariantCultureIgnoreCase))
                    return ap;
            }

            return null;
        }

        public static long getActionParamValue(action act, ParamName paramName, long defaultValue)
        {
            // A missing parameter gives defaultValue. Otherwise the stored text is converted by
            // ToLongIntDef, which is also handed defaultValue.
            actionparam ap = findActionParameter(act, paramName);
            if (ap == null)
                return defaultValue;

            return ap.value.ToLongIntDef(defaultValue);
        }

        public static Priority.Level getActionParamValue(action act, ParamName paramName, Priority.Level defaultValue)
        {
            // The stored text is converted with ToIntDef and cast to Priority.Level. The cast
            // accepts any integer, so the result can be a value with no named Level member.
            actionparam ap = findActionParameter(act, paramName);
            if (ap == null)
                return defaultValue;

            return (Priority.Level)ap.value.ToIntDef((int)defaultValue);
        }

        public static string getActionParamValue(action act, ParamName paramName, string defaultValue)
        {
            // Returns the stored text unchanged, or defaultValue when the parameter is missing.
            actionparam ap = findActionParameter(act, paramName);
            if (ap == null)
                return defaultValue;

            return ap.value;
        }

        //========= Maps =================

        public static bool addMap(string mapName, Bitmap mapImage, int order, out long newId)
        {
            // newId stays -1 unless the submit succeeds; the map row holds the name, a thumbnail,
            // the full image and a display order.
            newId = -1;

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // PixelFormat.Indexed is a flag bit carried by the indexed formats, so the bitwise
                // test picks up 1, 4 and 8 bits-per-pixel palettes alike.
                if ((mapImage.PixelFormat & PixelFormat.Indexed) > 0)       // Is the bitmap using an indexed colour palette? 
                    mapImage = ImageHelper.makeRGBImage(mapImage);          // Yes: so convert it.

                // The thumbnail and the stored image are both taken from the converted bitmap when
                // a conversion happened, and both are stored as byte arrays.
                Bitmap thumbnail = ImageHelper.makeThumbnail(mapImage);

                mapimage m = new mapimage()
                {
                    name = mapName,
                    thumbnail = ImageHelper.imageToByteArray(thumbnail),
                    imagedata = ImageHelper.imageToByteArray(mapImage),
                    ordering = order
                };

                db.mapimages.InsertOnSubmit(m);
                bool ok = submitChanges(db);
                if (ok)
                    newId = m.id;
                return ok;
            }
        }

        public static List<RecordData> getMapsRecordList()
        {
            List<RecordData> list = new List<RecordData>();

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Lists maps as id and name, ordered by name, with the description carried in
                // extra.
                foreach (mapimage m in (from map in db.mapimages orderby map.name select map))
                {
                    RecordData map = new RecordData(m.id, m.name)
                    {
                        extra = m.description
                    };
                    list.Add(map);
                }
            }

            return list;
        }

        public static bool deleteMap(long Id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the map with that id; a missing id gives false with lastException
                    // set.
                    mapimage m = (from d in db.mapimages
                                  where d.id == Id
                                  select d).Single();
                    if (m == null)
                        return false;

                    db.mapimages.DeleteOnSubmit(m);

                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool renameMap(long mapId, string newName)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Renames the single map with that id; a missing id makes Single throw and
                    // gives false.
                    mapimage m = (from map in db.mapimages
                                  where map.id == mapId
                                  select map).Single();
                    if (m != null)
                    {
                        m.name = newName;
                        return submitChanges(db);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool setMapOrder(long mapId, int order)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Sets the map's display order value; other maps are not renumbered.
                    mapimage m = (from map in db.mapimages
                                  where map.id == mapId
                                  select map).Single();
                    if (m != null)
                    {
                        m.ordering = order;
                        return submitChanges(db);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static Image loadMap(long mapId, out string mapName, out HotspotList hotspotList)
        {
            // On failure the outputs are an empty name and an empty hotspot list, and the image is
            // null.
            mapName = "";
            hotspotList = new HotspotList();
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    mapimage m = (from map in db.mapimages
                                  where map.id == mapId
                                  select map).Single();
                    if (m != null)
                    {
                        mapName = m.name;
                        // The stored bytes are decoded back into an image; each hotspot's ARGB
                        // integer and x, y, width and height become a Color and a Rectangle again.
                        Image img = ImageHelper.byteArrayToImage(m.imagedata);

                        foreach (hotspot h in m.hotspots)
                        {
                            Hotspot sp = new Hotspot()
                            {
                                id = h.id,
                                name = h.name,
                                linkKind = (Hotspot.LinkKind)h.linkkind,
                                recordId = h.linkid,
                                colour = Color.FromArgb(h.colour),
                                rect = new Rectangle(h.x, h.y, h.width, h.height)
                            };
                            hotspotList.Add(sp);
                        }

                        return img;
                    }

                    return null;
                }
                catch (Exception e)
                {
                    lastException = e;
                    return null;
                }
            }
        }

        public static bool saveMapHotspots(long mapId, ref HotspotList hotspots)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Replaces all hotspots of the map with the given list in one submit. First
                    // throws when no map has that id, which gives false. On failure the caller's
                    // list is left as it was.
                    mapimage map = (from m in db.mapimages
                                    where m.id == mapId
                                    select m).First();
                    if (map.hotspots != null)
                    {
                        // Old hotspot rows are queued for deletion and removed from the
                        // collection, so the submit deletes them and inserts the new set together.
                        db.hotspots.DeleteAllOnSubmit(map.hotspots);
                        map.hotspots.Clear();
                    }

                    foreach (Hotspot s in hotspots)
                    {
                        hotspot h = new hotspot()
                        {
                            name = s.name,
                            colour = s.colour.ToArgb(),
                            linkkind = (int)s.linkKind,
                            linkid = s.recordId,
                            x = s.rect.Left,
                            y = s.rect.Top,
                            width = s.rect.Width,
                            height = s.rect.Height
                        };
                        map.hotspots.Add(h);
                    }

                    bool ok = submitChanges(db);
                    if (ok)
                    {
                        // Get Ids that were assigned by the submit.
                        hotspots.Clear();
                        // The caller's original list object was emptied just above before the
                        // reference is replaced, so any other reference to that list sees it
                        // empty. The reload is what gives each Hotspot its database id, which is
                        // why the list is passed by ref.
                        hotspots = loadMapHotspots(mapId);
                    }
                    return ok;
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static HotspotList loadMapHotspots(long mapId)
        {
            HotspotList spotlist = new HotspotList();

            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Reads the map's hotspots without any ordering. On an error, lastException is
                    // set and the hotspots read so far are returned.
                    foreach (hotspot h in (from hs in db.hotspots
                                           where hs.mapid == mapId
                                           select hs))
                    {
                        Hotspot spot = new Hotspot()
                        {
                            id = h.id,
                            name = h.name,
                            linkKind = (Hotspot.LinkKind)h.linkkind,
                            recordId = h.linkid,
                            colour = Color.FromArgb(h.colour),
                            rect = new Rectangle(h.x, h.y, h.width, h.height)
                        };
                        spotlist.Add(spot);
                    }
                    return spotlist;
                }
                catch (Exception e)
                {
                    lastException = e;
                    return spotlist;
                }
            }
        }

        public static bool saveMapHotspot(Hotspot spot)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Updates only the name, colour and link of an existing hotspot; its position
                    // and size are not saved here. First throws when the id is unknown, which
                    // gives false.
                    hotspot h = (from hs in db.hotspots
                                 where hs.id == spot.id
                                 select hs).First();
                    h.name = spot.name;
                    h.colour = spot.colour.ToArgb();
                    h.linkkind = (int)spot.linkKind;
                    h.linkid = spot.recordId;

                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool deleteHotspot(long hotspotId)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the single hotspot with that id; a missing id gives false with
                    // lastException set.
                    hotspot h = (from hs in db.hotspots
                                 where hs.id == hotspotId
                                 select hs).Single();
                    if (h == null)
                        return false;

                    db.hotspots.DeleteOnSubmit(h);
                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        //================= Info ====================

        public static bool addTopic(string name, string text, string plainText, int order, out long newId)
        {
            newId = -1;
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                // Stores both the topic text and a plain-text copy supplied by the caller, with a
                // display order. newId stays -1 unless the submit succeeds.
                infotopic i = new infotopic()
                {
                    name = name,
                    topictext = text,
                    plaintext = plainText,
                    ordering = order
                };

                db.infotopics.InsertOnSubmit(i);
                bool ok = submitChanges(db);
                if (ok)
                    newId = i.id;

                return ok;
            }
        }

        public static bool updateTopic(long tid, string topicName, string topicText, string plainText, int ordering)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Rewrites all four fields of the topic. Any exception, including a missing
                    // id, returns false without setting lastException.
                    infotopic t = (from d in db.infotopics
                                   where d.id == tid
                                   select d).Single();
                    t.name = topicName;
                    t.topictext = topicText;
                    t.plaintext = plainText;
                    t.ordering = ordering;

                    return submitChanges(db);
                }
                catch
                {
                    return false;
                }
            }
        }

        public static bool deleteTopic(long Id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Deletes the topic with that id; a missing id gives false with lastException
                    // set.
                    infotopic t = (from d in db.infotopics
                                   where d.id == Id
                                   select d).Single();
                    if (t == null)
                        return false;

                    db.infotopics.DeleteOnSubmit(t);

                    return submitChanges(db);
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static bool setTopicOrder(long Id, int order)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Sets the topic's display order value; other topics are not renumbered.
                    infotopic t = (from top in db.infotopics
                                   where top.id == Id
                                   select top).Single();
                    if (t != null)
                    {
                        t.ordering = order;
                        return submitChanges(db);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    lastException = e;
                    return false;
                }
            }
        }

        public static List<RecordData> loadTopics()
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                List<RecordData> list = new List<RecordData>();

                // Lists topics as id and name, ordered by their ordering value.
                var qi = from t in db.infotopics orderby t.ordering select t;
                if (qi != null)
                {
                    foreach (infotopic i in qi)
                    {
                        list.Add(new RecordData(i.id, i.name));
                    }
                }

                return list;
            }
        }

        public static string loadTopicText(long id)
        {
            using (conductorDataContext db = new conductorDataContext(connectionString))
            {
                try
                {
                    // Returns the topictext column, not the plain-text copy. A missing id gives ""
                    // with lastException set.
                    infotopic i = (from t in db.infotopics
                                   where t.id == id
                                   select t).Single();
                    if (i != null)
                        return i.topictext;
                    else
                        return "";
                }
                catch (Exception e)
                {
                    lastException = e;
                    return "";
                }
            }
        }
    }
}
