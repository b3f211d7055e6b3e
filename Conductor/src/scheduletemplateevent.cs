/*
 * Maps one event row of a schedule template for the LINQ data context, with links to its template,
 * its audio sequence, its trigger and its event-zone links. Each foreign key is held twice: as a
 * plain key field (templateid, sequenceid, triggerid) and as an EntityRef to the related object.
 * Setting the object fills in the key. Once the reference has been loaded or assigned, setting the
 * key directly throws ForeignKeyReferenceAlreadyHasValueException, so the two cannot name
 * different rows. The template and sequence setters also move this event between the related
 * objects' scheduletemplateevents lists. The eventzonelinks set, built in the constructor, sets or
 * clears each link's back reference as links are added or removed.
 */
namespace Conductor
{
    using Devart.Data.Linq;
    using Devart.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// One event of a schedule template: at starttime (TimeSpan ticks) it plays an audio sequence
    /// or runs a trigger in the zones of its eventzonelinks.
    /// </summary>
    [Table(Name="public.scheduletemplateevents")]
    public class scheduletemplateevent : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _id;
        private long _templateid;
        private long _starttime;
        /// <summary>
        /// Both may be null; this class does not check how many of sequenceid and triggerid are
        /// set.
        /// </summary>
        private long? _sequenceid;
        private long? _triggerid;
        private string _eventname;
        /// <summary>
        /// colour is a plain int column; nothing here limits its range.
        /// </summary>
        private int _colour;
        private EntityRef<scheduletemplate> _scheduletemplate;
        private EntityRef<audiosequence> _audiosequence;
        private EntityRef<trigger> _trigger;
        private EntitySet<eventzonelink> _eventzonelinks;

        /// <summary>
        /// The three EntityRefs start empty, with nothing loaded or assigned, so templateid,
        /// sequenceid and triggerid can be set directly until a related object is set or loaded.
        /// </summary>
        public scheduletemplateevent()
        {
            this._scheduletemplate = default(EntityRef<scheduletemplate>);
            this._audiosequence = default(EntityRef<audiosequence>);
            this._trigger = default(EntityRef<trigger>);
            this._eventzonelinks = new EntitySet<eventzonelink>(new Action<eventzonelink>(this.attach_eventzonelinks), new Action<eventzonelink>(this.detach_eventzonelinks));
        }

        /// <summary>
        /// Runs when a link is added to eventzonelinks; it announces the change here and points the
        /// link's scheduletemplateevent at this event.
        /// </summary>
        private void attach_eventzonelinks(eventzonelink entity)
        {
            this.SendPropertyChanging("eventzonelinks");
            entity.scheduletemplateevent = this;
        }

        /// <summary>
        /// Runs when a link leaves the set and clears its scheduletemplateevent.
        /// </summary>
        private void detach_eventzonelinks(eventzonelink entity)
        {
            this.SendPropertyChanging("eventzonelinks");
            entity.scheduletemplateevent = null;
        }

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

        [Column(Storage="_templateid", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="INT8 NOT NULL")]
        public long templateid
        {
            get
            {
                return this._templateid;
            }
            set
            {
                if (this._templateid != value)
                {
                    // Once the template object is loaded or assigned, the key can change only
                    // through scheduletemplate; throwing here stops templateid and the reference
                    // from naming different rows.
                    if (this._scheduletemplate.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging("templateid");
                    this._templateid = value;
                    this.SendPropertyChanged("templateid");
                }
            }
        }

        /// <summary>
        /// At 10,000,000 ticks per second, 08:30 is stored as 8.5 × 36,000,000,000 =
        /// 306,000,000,000.
        /// </summary>
        [Column(Storage="_starttime", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="INT8 NOT NULL")]
        public long starttime
        {
            get
            {
                return this._starttime;
            }
            set
            {
                if (this._starttime != value)
                {
                    this.SendPropertyChanging("starttime");
                    this._starttime = value;
                    this.SendPropertyChanged("starttime");
                }
            }
        }

        [Column(Storage="_sequenceid", UpdateCheck=UpdateCheck.Never, DbType="INT8")]
        public long? sequenceid
        {
            get
            {
                return this._sequenceid;
            }
            set
            {
                if (this._sequenceid != value)
                {
                    // Same guard as templateid: after the sequence object is loaded or assigned,
                    // the sequence must be changed through audiosequence.
                    if (this._audiosequence.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging("sequenceid");
                    this._sequenceid = value;
                    this.SendPropertyChanged("sequenceid");
                }
            }
        }

        [Column(Storage="_triggerid", UpdateCheck=UpdateCheck.Never, DbType="INT8")]
        public long? triggerid
        {
            get
            {
                return this._triggerid;
            }
            set
            {
                if (this._triggerid != value)
                {
                    if (this._trigger.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging("triggerid");
                    this._triggerid = value;
                    this.SendPropertyChanged("triggerid");
                }
            }
        }

        [Column(Storage="_eventname", UpdateCheck=UpdateCheck.Never, DbType="VARCHAR(255)")]
        public string eventname
        {
            get
            {
                return this._eventname;
            }
            set
            {
                if (this._eventname != value)
                {
                    this.SendPropertyChanging("eventname");
                    this._eventname = value;
                    this.SendPropertyChanged("eventname");
                }
            }
        }

        [Column(Storage="_colour", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="INT4 NOT NULL")]
        public int colour
        {
            get
            {
                return this._colour;
            }
            set
            {
                if (this._colour != value)
                {
                    this.SendPropertyChanging("colour");
                    this._colour = value;
                    this.SendPropertyChanged("colour");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull means that setting this reference to null marks the event for deletion when
        /// the context submits changes.
        /// </summary>
        [Association(Storage="_scheduletemplate", Name="scheduletemplate_scheduletemplateevent", ThisKey="templateid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
        public scheduletemplate scheduletemplate
        {
            get
            {
                return this._scheduletemplate.Entity;
            }
            set
            {
                scheduletemplate entity = this._scheduletemplate.Entity;
                // The second test lets the first assignment run even when value equals the current
                // entity, for example null on a new event, so the reference becomes marked as
                // assigned.
                if ((entity != value) || !this._scheduletemplate.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging("scheduletemplate");
                    // The reference is cleared before the event is taken out of the old template's
                    // list, so a removal callback that sets scheduletemplate back to null finds
                    // entity equal to value and stops.
                    if (entity != null)
                    {
                        this._scheduletemplate.Entity = null;
                        entity.scheduletemplateevents.Remove(this);
                    }
                    // The new object is stored and its id copied into the key, so a template with
                    // id 12 makes templateid 12. If adding to its list calls back here, entity
                    // already equals value and the guard skips the body.
                    this._scheduletemplate.Entity = value;
                    if (value != null)
                    {
                        this._templateid = value.id;
                        value.scheduletemplateevents.Add(this);
                    }
                    else
                    {
                        // templateid cannot be null, so with no template it falls back to 0.
                        this._templateid = 0L;
                    }
                    this.SendPropertyChanged("scheduletemplate");
                }
            }
        }

        /// <summary>
        /// Same steps as scheduletemplate but without DeleteOnNull, so clearing the sequence keeps
        /// the event and sets sequenceid to null.
        /// </summary>
        [Association(Storage="_audiosequence", Name="audiosequence_scheduletemplateevent", ThisKey="sequenceid", OtherKey="id", IsForeignKey=true)]
        public audiosequence audiosequence
        {
            get
            {
                return this._audiosequence.Entity;
            }
            set
            {
                audiosequence entity = this._audiosequence.Entity;
                if ((entity != value) || !this._audiosequence.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging("audiosequence");
                    if (entity != null)
                    {
                        this._audiosequence.Entity = null;
                        entity.scheduletemplateevents.Remove(this);
                    }
                    this._audiosequence.Entity = value;
                    if (value != null)
                    {
                        this._sequenceid = value.id;
                        value.scheduletemplateevents.Add(this);
                    }
                    else
                    {
                        this._sequenceid = null;
                    }
                    this.SendPropertyChanged("audiosequence");
                }
            }
        }

        /// <summary>
        /// A trigger keeps no list of its events, so only the key follows the object.
        /// </summary>
        [Association(Storage="_trigger", Name="trigger_scheduletemplateevent", ThisKey="triggerid", OtherKey="id", IsForeignKey=true)]
        public trigger trigger
        {
            get
            {
                return this._trigger.Entity;
            }
            set
            {
                if ((this._trigger.Entity != value) || !this._trigger.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging("trigger");
                    this._trigger.Entity = value;
                    // A null trigger clears triggerid; otherwise triggerid takes the trigger's id,
                    // so a trigger with id 7 makes it 7.
                    this._triggerid = (value != null) ? value.id : (long?)null;
                    this.SendPropertyChanged("trigger");
                }
            }
        }

        /// <summary>
        /// Keyed by this event's id against each link's eventid; the mapping records a CASCADE
        /// delete rule for these links.
        /// </summary>
        [Association(Storage="_eventzonelinks", Name="scheduletemplateevent_eventzonelink", ThisKey="id", OtherKey="eventid", DeleteRule="CASCADE")]
        public EntitySet<eventzonelink> eventzonelinks
        {
            get
            {
                return this._eventzonelinks;
            }
            // Assign copies value's items into the existing set, so the attach and detach
            // callbacks stay in place.
            set
            {
                this._eventzonelinks.Assign(value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the field is written; the local copy of the handler keeps a concurrent
        /// unsubscribe from causing a null call.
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
        /// Raised before the field is written, so listeners can still read the old value.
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
