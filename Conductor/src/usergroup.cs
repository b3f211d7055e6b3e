/*
 * Maps a user group row carrying a name, an optional description and a set of boolean permission
 * flags, each stored in its own NOT NULL column whose snake_case name the Column attribute
 * supplies. Its users collection links to users by their groupid, and the attach and detach
 * callbacks set or clear each user's usergroup so both sides agree. Every scalar setter compares
 * with the stored value and, only on a change, raises PropertyChanging, writes the field and
 * raises PropertyChanged. Every flag starts false on a newly constructed group except
 * canpaallzones, which starts true.
 */
namespace Conductor
{
    using Devart.Data.Linq;
    using Devart.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;

    [Table(Name="public.usergroups")]
    public class usergroup : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _id;
        private string _name;
        private string _description;
        private bool _canusebells;
        private bool _canuseemergencyalerts;
        private bool _canusepa;
        private bool _canuseintercom;
        private bool _canmanageusers;
        private bool _canmanageaudio;
        private bool _canmanagedevices;
        private bool _canmanagezones;
        private bool _canmanageschedule;
        private bool _canchangesystemoptions;
        private bool _canaccessdiagnostics;
        private bool _canusecontrols;
        private bool _canaccessmapsview;
        private bool _canaccessinfoview;
        private bool _candeletediagnostics;
        private bool _canexitapplication;
        private bool _canstopactivity;
        /// <summary>
        /// Created in the constructor; holds the users whose groupid equals this group's id.
        /// </summary>
        private EntitySet<user> _users;
        /// <summary>
        /// Static and shared, so every nameless PropertyChanging notification reuses one empty-name
        /// argument object.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// The only flag with an initializer, so a group built in code starts with it true; loading
        /// a row writes the stored column value over it.
        /// </summary>
        private bool _canpaallzones = true;

        /// <summary>
        /// Field initializers, including the true default for canpaallzones, run before this body,
        /// which only wires the users set to its callbacks.
        /// </summary>
        public usergroup()
        {
            this._users = new EntitySet<user>(new Action<user>(this.attach_users), new Action<user>(this.detach_users));
        }

        /// <summary>
        /// Called when a user is added to users; setting entity.usergroup moves the link onto the
        /// user's side, where the groupid key is held.
        /// </summary>
        private void attach_users(user entity)
        {
            this.SendPropertyChanging("users");
            entity.usergroup = this;
        }

        /// <summary>
        /// Called when a user leaves the set; clearing entity.usergroup breaks the link from the
        /// user's side as well.
        /// </summary>
        private void detach_users(user entity)
        {
            this.SendPropertyChanging("users");
            entity.usergroup = null;
        }

        /// <summary>
        /// The property name and the column name differ, so LINQ queries use canaccessdiagnostics
        /// while SQL sees can_access_diagnostics; UpdateCheck.Never keeps this flag out of
        /// concurrency checks, as for every column here.
        /// </summary>
        [Column(Storage="_canaccessdiagnostics", Name="can_access_diagnostics", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canaccessdiagnostics
        {
            get
            {
                return this._canaccessdiagnostics;
            }
            set
            {
                if (this._canaccessdiagnostics != value)
                {
                    this.SendPropertyChanging("canaccessdiagnostics");
                    this._canaccessdiagnostics = value;
                    this.SendPropertyChanged("canaccessdiagnostics");
                }
            }
        }

        /// <summary>
        /// Like every flag in this class, a bool mapped to a NOT NULL column, so it is strictly
        /// true or false, and a new group holds false.
        /// </summary>
        [Column(Storage="_canaccessinfoview", Name="can_access_info_view", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canaccessinfoview
        {
            get
            {
                return this._canaccessinfoview;
            }
            set
            {
                if (this._canaccessinfoview != value)
                {
                    this.SendPropertyChanging("canaccessinfoview");
                    this._canaccessinfoview = value;
                    this.SendPropertyChanged("canaccessinfoview");
                }
            }
        }

        /// <summary>
        /// Independent column; nothing in this class ties it to canaccessinfoview, so either view
        /// flag can be set without the other.
        /// </summary>
        [Column(Storage="_canaccessmapsview", Name="can_access_maps_view", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canaccessmapsview
        {
            get
            {
                return this._canaccessmapsview;
            }
            set
            {
                if (this._canaccessmapsview != value)
                {
                    this.SendPropertyChanging("canaccessmapsview");
                    this._canaccessmapsview = value;
                    this.SendPropertyChanged("canaccessmapsview");
                }
            }
        }

        /// <summary>
        /// Kept separate from canaccessdiagnostics; this class does not link the two, so a group
        /// may hold either one without the other.
        /// </summary>
        [Column(Storage="_candeletediagnostics", Name="can_delete_diagnostics", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool candeletediagnostics
        {
            get
            {
                return this._candeletediagnostics;
            }
            set
            {
                if (this._candeletediagnostics != value)
                {
                    this.SendPropertyChanging("candeletediagnostics");
                    this._candeletediagnostics = value;
                    this.SendPropertyChanged("candeletediagnostics");
                }
            }
        }

        /// <summary>
        /// Plain flag with no side effects: changing it only raises the two notifications and marks
        /// the column changed.
        /// </summary>
        [Column(Storage="_canexitapplication", Name="can_exit_application", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canexitapplication
        {
            get
            {
                return this._canexitapplication;
            }
            set
            {
                if (this._canexitapplication != value)
                {
                    this.SendPropertyChanging("canexitapplication");
                    this._canexitapplication = value;
                    this.SendPropertyChanged("canexitapplication");
                }
            }
        }

        /// <summary>
        /// Because the field starts true, assigning true to a new group raises no events, while
        /// assigning false raises one changing and one changed notification.
        /// </summary>
        [Column(Storage="_canpaallzones", Name="can_pa_all_zones", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canpaallzones
        {
            get
            {
                return this._canpaallzones;
            }
            set
            {
                if (this._canpaallzones != value)
                {
                    this.SendPropertyChanging("canpaallzones");
                    this._canpaallzones = value;
                    this.SendPropertyChanged("canpaallzones");
                }
            }
        }

        /// <summary>
        /// Example of the change guard: setting true twice in a row raises one PropertyChanging and
        /// PropertyChanged pair, not two.
        /// </summary>
        [Column(Storage="_canstopactivity", Name="can_stop_activity", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canstopactivity
        {
            get
            {
                return this._canstopactivity;
            }
            set
            {
                if (this._canstopactivity != value)
                {
                    this.SendPropertyChanging("canstopactivity");
                    this._canstopactivity = value;
                    this.SendPropertyChanged("canstopactivity");
                }
            }
        }

        /// <summary>
        /// Maps to can_manage_audio; no other flag here is derived from or checked against it.
        /// </summary>
        [Column(Storage="_canmanageaudio", Name="can_manage_audio", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canmanageaudio
        {
            get
            {
                return this._canmanageaudio;
            }
            set
            {
                if (this._canmanageaudio != value)
                {
                    this.SendPropertyChanging("canmanageaudio");
                    this._canmanageaudio = value;
                    this.SendPropertyChanged("canmanageaudio");
                }
            }
        }

        /// <summary>
        /// Maps to can_manage_devices; the setter stores the value with no cross-check against
        /// canmanagezones or any other flag.
        /// </summary>
        [Column(Storage="_canmanagedevices", Name="can_manage_devices", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canmanagedevices
        {
            get
            {
                return this._canmanagedevices;
            }
            set
            {
                if (this._canmanagedevices != value)
                {
                    this.SendPropertyChanging("canmanagedevices");
                    this._canmanagedevices = value;
                    this.SendPropertyChanged("canmanagedevices");
                }
            }
        }

        /// <summary>
        /// Maps to can_manage_schedule and, like the other management flags, is written
        /// independently.
        /// </summary>
        [Column(Storage="_canmanageschedule", Name="can_manage_schedule", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canmanageschedule
        {
            get
            {
                return this._canmanageschedule;
            }
            set
            {
                if (this._canmanageschedule != value)
                {
                    this.SendPropertyChanging("canmanageschedule");
                    this._canmanageschedule = value;
                    this.SendPropertyChanged("canmanageschedule");
                }
            }
        }

        /// <summary>
        /// Maps to can_manage_zones; granting it does not change canpaallzones or canusepa in this
        /// class.
        /// </summary>
        [Column(Storage="_canmanagezones", Name="can_manage_zones", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canmanagezones
        {
            get
            {
                return this._canmanagezones;
            }
            set
            {
                if (this._canmanagezones != value)
                {
                    this.SendPropertyChanging("canmanagezones");
                    this._canmanagezones = value;
                    this.SendPropertyChanged("canmanagezones");
                }
            }
        }

        /// <summary>
        /// Maps to can_manage_users; this class does not stop a group from removing the flag even
        /// while it has users.
        /// </summary>
        [Column(Storage="_canmanageusers", Name="can_manage_users", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canmanageusers
        {
            get
            {
                return this._canmanageusers;
            }
            set
            {
                if (this._canmanageusers != value)
                {
                    this.SendPropertyChanging("canmanageusers");
                    this._canmanageusers = value;
                    this.SendPropertyChanged("canmanageusers");
                }
            }
        }

        /// <summary>
        /// Maps to can_use_emergency_alerts; stored and announced exactly like the other flags.
        /// </summary>
        [Column(Storage="_canuseemergencyalerts", Name="can_use_emergency_alerts", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canuseemergencyalerts
        {
            get
            {
                return this._canuseemergencyalerts;
            }
            set
            {
                if (this._canuseemergencyalerts != value)
                {
                    this.SendPropertyChanging("canuseemergencyalerts");
                    this._canuseemergencyalerts = value;
                    this.SendPropertyChanged("canuseemergencyalerts");
                }
            }
        }

        /// <summary>
        /// Maps to can_use_intercom; a new group holds false until a caller or a loaded row sets
        /// it.
        /// </summary>
        [Column(Storage="_canuseintercom", Name="can_use_intercom", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canuseintercom
        {
            get
            {
                return this._canuseintercom;
            }
            set
            {
                if (this._canuseintercom != value)
                {
                    this.SendPropertyChanging("canuseintercom");
                    this._canuseintercom = value;
                    this.SendPropertyChanged("canuseintercom");
                }
            }
        }

        /// <summary>
        /// Maps to can_change_system_options; written independently of every other flag.
        /// </summary>
        [Column(Storage="_canchangesystemoptions", Name="can_change_system_options", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canchangesystemoptions
        {
            get
            {
                return this._canchangesystemoptions;
            }
            set
            {
                if (this._canchangesystemoptions != value)
                {
                    this.SendPropertyChanging("canchangesystemoptions");
                    this._canchangesystemoptions = value;
                    this.SendPropertyChanged("canchangesystemoptions");
                }
            }
        }

        /// <summary>
        /// Independent of canpaallzones in this class: the two columns are read and written
        /// separately, so one can be true while the other is false.
        /// </summary>
        [Column(Storage="_canusepa", Name="can_use_pa", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canusepa
        {
            get
            {
                return this._canusepa;
            }
            set
            {
                if (this._canusepa != value)
                {
                    this.SendPropertyChanging("canusepa");
                    this._canusepa = value;
                    this.SendPropertyChanged("canusepa");
                }
            }
        }

        /// <summary>
        /// Maps to can_use_bells; same change guard and notification order as the other flags.
        /// </summary>
        [Column(Storage="_canusebells", Name="can_use_bells", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canusebells
        {
            get
            {
                return this._canusebells;
            }
            set
            {
                if (this._canusebells != value)
                {
                    this.SendPropertyChanging("canusebells");
                    this._canusebells = value;
                    this.SendPropertyChanged("canusebells");
                }
            }
        }

        /// <summary>
        /// Maps to can_use_controls; false on a new group.
        /// </summary>
        [Column(Storage="_canusecontrols", Name="can_use_controls", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool canusecontrols
        {
            get
            {
                return this._canusecontrols;
            }
            set
            {
                if (this._canusecontrols != value)
                {
                    this.SendPropertyChanging("canusecontrols");
                    this._canusecontrols = value;
                    this.SendPropertyChanged("canusecontrols");
                }
            }
        }

        /// <summary>
        /// Nullable, unlike name, because CanBeNull is not set false; the 250-character limit is in
        /// the column type only.
        /// </summary>
        [Column(Storage="_description", UpdateCheck=UpdateCheck.Never, DbType="VARCHAR(250)")]
        public string description
        {
            get
            {
                return this._description;
            }
            set
            {
                if (this._description != value)
                {
                    this.SendPropertyChanging("description");
                    this._description = value;
                    this.SendPropertyChanged("description");
                }
            }
        }

        /// <summary>
        /// Generated by the BIGSERIAL sequence and read back after insert; users reference this
        /// value through groupid.
        /// </summary>
        [Column(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
        public long id
        {
            get
            {
                return this._id;
            }
            set
            {
                if (this._id != value)
                {
                    this.SendPropertyChanging("id");
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// Required column quoted in SQL as "name"; the 50-character cap comes from the column
        /// type, not the setter.
        /// </summary>
        [Column(Storage="_name", Name="\"name\"", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="VARCHAR(50) NOT NULL")]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                if (this._name != value)
                {
                    this.SendPropertyChanging("name");
                    this._name = value;
                    this.SendPropertyChanged("name");
                }
            }
        }

        /// <summary>
        /// One-to-many link from id to each user's groupid with a NO ACTION delete rule, so
        /// deleting the group does not delete or update its users. Assign fills the existing set
        /// rather than replacing it, keeping the callbacks in place.
        /// </summary>
        [Association(Storage="_users", Name="usergroup_user", ThisKey="id", OtherKey="groupid", DeleteRule="NO ACTION")]
        public EntitySet<user> users
        {
            get
            {
                return this._users;
            }
            set
            {
                this._users.Assign(value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Copies the handler before the null check so an unsubscribe between check and call cannot
        /// leave a null delegate to invoke.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanging with the shared empty-name arguments rather than naming a
        /// property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
            if (propertyChanging != null)
            {
                propertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates fresh arguments per call so each notification carries the name of the property
        /// about to change.
        /// </summary>
        protected virtual void SendPropertyChanging(string propertyName)
        {
            PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
            if (propertyChanging != null)
            {
                propertyChanging(this, new PropertyChangingEventArgs(propertyName));
            }
        }
    }
}
