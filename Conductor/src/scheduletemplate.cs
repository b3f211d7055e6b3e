/*
 * Maps a schedule template row that owns two child collections, its schedule items and its
 * template events, both matched to this template through their templateid. Each collection is
 * built in the constructor with attach and detach callbacks that raise PropertyChanging for the
 * collection and then point the child's scheduletemplate back at this template, or at null, so
 * adding or removing through the collection also updates the child's side. Scalar setters follow a
 * compare, announce, write, announce order and raise nothing when the value is unchanged.
 */
namespace Conductor
{
    using Devart.Data.Linq;
    using Devart.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;

    [Table(Name="public.scheduletemplates")]
    public class scheduletemplate : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _id;
        private string _name;
        private int _colour;
        private EntitySet<scheduleitem> _scheduleitems;
        private EntitySet<scheduletemplateevent> _scheduletemplateevents;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Both sets must exist before any child is added, because the callbacks passed here are
        /// what keep each child's back-reference in step with this template.
        /// </summary>
        public scheduletemplate()
        {
            this._scheduleitems = new EntitySet<scheduleitem>(new Action<scheduleitem>(this.attach_scheduleitems), new Action<scheduleitem>(this.detach_scheduleitems));
            this._scheduletemplateevents = new EntitySet<scheduletemplateevent>(new Action<scheduletemplateevent>(this.attach_scheduletemplateevents), new Action<scheduletemplateevent>(this.detach_scheduletemplateevents));
        }

        /// <summary>
        /// Runs when an item enters scheduleitems; setting entity.scheduletemplate lets the item's
        /// own side record the link, so adding to this set is enough to attach it.
        /// </summary>
        private void attach_scheduleitems(scheduleitem entity)
        {
            this.SendPropertyChanging("scheduleitems");
            entity.scheduletemplate = this;
        }

        /// <summary>
        /// Same pattern for template events: announce the collection change, then point the event
        /// at this template.
        /// </summary>
        private void attach_scheduletemplateevents(scheduletemplateevent entity)
        {
            this.SendPropertyChanging("scheduletemplateevents");
            entity.scheduletemplate = this;
        }

        /// <summary>
        /// Runs when an item leaves the set and clears its back-reference; PropertyChanging comes
        /// first so listeners see the collection before the change.
        /// </summary>
        private void detach_scheduleitems(scheduleitem entity)
        {
            this.SendPropertyChanging("scheduleitems");
            entity.scheduletemplate = null;
        }

        private void detach_scheduletemplateevents(scheduletemplateevent entity)
        {
            this.SendPropertyChanging("scheduletemplateevents");
            entity.scheduletemplate = null;
        }

        /// <summary>
        /// Stored as a plain 32-bit integer; the setter applies no range check and does not
        /// interpret the number.
        /// </summary>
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
        /// Generated by the database sequence and read back after insert; children match this value
        /// through their templateid column.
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
        /// Required column capped at 50 characters by its type only; the setter itself does not
        /// check length.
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
        /// One-to-many link from id to each item's templateid, with a CASCADE delete rule on the
        /// association. The setter calls Assign on the existing set instead of replacing the field,
        /// so the attach and detach callbacks stay wired.
        /// </summary>
        [Association(Storage="_scheduleitems", Name="scheduletemplate_scheduleitem", ThisKey="id", OtherKey="templateid", DeleteRule="CASCADE")]
        public EntitySet<scheduleitem> scheduleitems
        {
            get
            {
                return this._scheduleitems;
            }
            set
            {
                this._scheduleitems.Assign(value);
            }
        }

        /// <summary>
        /// Same shape as scheduleitems, for template events, also marked CASCADE on delete.
        /// </summary>
        [Association(Storage="_scheduletemplateevents", Name="scheduletemplate_scheduletemplateevent", ThisKey="id", OtherKey="templateid", DeleteRule="CASCADE")]
        public EntitySet<scheduletemplateevent> scheduletemplateevents
        {
            get
            {
                return this._scheduletemplateevents;
            }
            set
            {
                this._scheduletemplateevents.Assign(value);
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

        /// <summary>
        /// Raises PropertyChanging with the shared empty-name arguments rather than a specific
        /// property name.
        /// </summary>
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
