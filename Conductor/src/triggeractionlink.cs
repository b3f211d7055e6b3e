/*
 * Maps one row tying a trigger to an action, with an ordering number, and keeps each foreign key
 * column in step with its object reference. Assigning the action or trigger object detaches this
 * link from the old parent's triggeractionlinks collection, attaches it to the new one and copies
 * the parent's id into actionid or triggerid. Setting either id directly works only while its
 * reference has not been loaded or assigned; after that it throws, so the key and the object
 * cannot name different rows.
 */
namespace Conductor
{
    using Devart.Data.Linq;
    using Devart.Data.Linq.Mapping;
    using System.ComponentModel;

    [Table(Name="public.triggeractionlinks")]
    public class triggeractionlink : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _id;
        private long _triggerid;
        private long _actionid;
        private int _ordering;
        private EntityRef<action> _action;
        private EntityRef<trigger> _trigger;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Both references start empty with no loaded or assigned value, which lets the id setters
        /// work on a new link and forces the first object assignment through even when it is null.
        /// </summary>
        public triggeractionlink()
        {
            this._action = default(EntityRef<action>);
            this._trigger = default(EntityRef<trigger>);
        }

        /// <summary>
        /// DeleteOnNull marks this link for deletion, rather than an update, when its action
        /// reference is set to null.
        /// </summary>
        [Association(Storage="_action", Name="action_triggeractionlink", ThisKey="actionid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
        public action action
        {
            get
            {
                return this._action.Entity;
            }
            set
            {
                action entity = this._action.Entity;
                // Proceeds when the object differs or nothing has been loaded yet; assigning the
                // same loaded action again returns without events.
                if ((entity != value) || !this._action.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging("action");
                    if (entity != null)
                    {
                        // The reference is cleared before Remove, so if the old action's
                        // collection calls back to null this property, the setter finds nothing
                        // left to change and does not recurse.
                        this._action.Entity = null;
                        entity.triggeractionlinks.Remove(this);
                    }
                    // The new reference is set before Add for the same reason: a callback
                    // assigning this action back sees it already in place.
                    this._action.Entity = value;
                    if (value != null)
                    {
                        // Example: assigning an action whose id is 12 sets actionid to 12 and adds
                        // this link to that action's triggeractionlinks.
                        this._actionid = value.id;
                        value.triggeractionlinks.Add(this);
                    }
                    else
                    {
                        // A null action resets the key to 0 instead of keeping the previous
                        // action's id.
                        this._actionid = 0L;
                    }
                    this.SendPropertyChanged("action");
                }
            }
        }

        [Column(Storage="_actionid", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="INT8 NOT NULL")]
        public long actionid
        {
            get
            {
                return this._actionid;
            }
            set
            {
                if (this._actionid != value)
                {
                    // Once an action object is loaded or assigned, the key may only change through
                    // the action property; an equal value passes because of the outer check.
                    if (this._action.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging("actionid");
                    this._actionid = value;
                    this.SendPropertyChanged("actionid");
                }
            }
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

        /// <summary>
        /// Stored as given, with no range or duplicate check against other links of the same
        /// trigger.
        /// </summary>
        [Column(Storage="_ordering", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="INT4 NOT NULL")]
        public int ordering
        {
            get
            {
                return this._ordering;
            }
            set
            {
                if (this._ordering != value)
                {
                    this.SendPropertyChanging("ordering");
                    this._ordering = value;
                    this.SendPropertyChanged("ordering");
                }
            }
        }

        /// <summary>
        /// Same DeleteOnNull rule as action: clearing the trigger reference marks this link for
        /// deletion.
        /// </summary>
        [Association(Storage="_trigger", Name="trigger_triggeractionlink", ThisKey="triggerid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
        public trigger trigger
        {
            get
            {
                return this._trigger.Entity;
            }
            set
            {
                trigger entity = this._trigger.Entity;
                // Mirrors the action setter: same guard, same clear-then-remove and set-then-add
                // order, and triggerid follows the new trigger's id or falls back to 0.
                if ((entity != value) || !this._trigger.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging("trigger");
                    if (entity != null)
                    {
                        this._trigger.Entity = null;
                        entity.triggeractionlinks.Remove(this);
                    }
                    this._trigger.Entity = value;
                    if (value != null)
                    {
                        this._triggerid = value.id;
                        value.triggeractionlinks.Add(this);
                    }
                    else
                    {
                        this._triggerid = 0L;
                    }
                    this.SendPropertyChanged("trigger");
                }
            }
        }

        [Column(Storage="_triggerid", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="INT8 NOT NULL")]
        public long triggerid
        {
            get
            {
                return this._triggerid;
            }
            set
            {
                if (this._triggerid != value)
                {
                    // Throws for the same reason as actionid: the loaded or assigned trigger
                    // reference already decides this key.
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

        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SendPropertyChanging()
        {
            PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
            if (propertyChanging != null)
            {
                propertyChanging(this, emptyChangingEventArgs);
            }
        }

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
