/*
 * Maps a row of the map images table, together with its set of hotspots, for the LINQ data
 * context. Scalar properties follow the same pattern as the other entity classes here: a Storage
 * field, and a setter that skips equal values and brackets the write with PropertyChanging and
 * PropertyChanged. The hotspots set is created in the constructor with attach and detach
 * callbacks. Adding a hotspot to the set or removing one therefore sets or clears that hotspot's
 * mapimage reference, keeping both sides of the link in step.
 */
namespace Conductor
{
    using Devart.Data.Linq;
    using Devart.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A site map picture with its thumbnail and the hotspots drawn on it. Deleting a map
    /// deletes its hotspots (CASCADE).
    /// </summary>
    [Table(Name="public.mapimages")]
    public class mapimage : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _id;
        private string _name;
        private string _description;
        private byte[] _thumbnail;
        private byte[] _imagedata;
        private int _ordering;
        /// <summary>
        /// Child hotspots whose mapid equals this map's id.
        /// </summary>
        private EntitySet<hotspot> _hotspots;

        /// <summary>
        /// The hotspots getter returns this field without a null check, so the set is built here
        /// for each new object, wired to the two callbacks below.
        /// </summary>
        public mapimage()
        {
            this._hotspots = new EntitySet<hotspot>(new Action<hotspot>(this.attach_hotspots), new Action<hotspot>(this.detach_hotspots));
        }

        /// <summary>
        /// Runs when a hotspot is added to the set: it announces the change on this object, then
        /// sets the hotspot's own mapimage to this map.
        /// </summary>
        private void attach_hotspots(hotspot entity)
        {
            this.SendPropertyChanging("hotspots");
            entity.mapimage = this;
        }

        /// <summary>
        /// Runs when a hotspot leaves the set and clears that hotspot's reference to this map.
        /// </summary>
        private void detach_hotspots(hotspot entity)
        {
            this.SendPropertyChanging("hotspots");
            entity.mapimage = null;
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
        /// name is quoted in the SQL like date in the log table and must not be null; description
        /// may be null.
        /// </summary>
        [Column(Storage="_name", Name="\"name\"", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="VARCHAR(255) NOT NULL")]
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

        [Column(Storage="_description", UpdateCheck=UpdateCheck.Never, DbType="VARCHAR(1024)")]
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
        /// Both images are required binary columns. The setter compares array references, not
        /// bytes, so assigning a new array with equal contents still raises both events.
        /// </summary>
        [Column(Storage="_thumbnail", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BYTEA NOT NULL")]
        public byte[] thumbnail
        {
            get
            {
                return this._thumbnail;
            }
            set
            {
                if (this._thumbnail != value)
                {
                    this.SendPropertyChanging("thumbnail");
                    this._thumbnail = value;
                    this.SendPropertyChanged("thumbnail");
                }
            }
        }

        [Column(Storage="_imagedata", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BYTEA NOT NULL")]
        public byte[] imagedata
        {
            get
            {
                return this._imagedata;
            }
            set
            {
                if (this._imagedata != value)
                {
                    this.SendPropertyChanging("imagedata");
                    this._imagedata = value;
                    this.SendPropertyChanged("imagedata");
                }
            }
        }

        /// <summary>
        /// Sort position among maps; nothing here keeps the values unique or without gaps.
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

        [Association(Storage="_hotspots", Name="mapimage_hotspot", ThisKey="id", OtherKey="mapid", DeleteRule="CASCADE")]
        public EntitySet<hotspot> hotspots
        {
            get
            {
                return this._hotspots;
            }
            // Assign copies value's items into the existing set instead of replacing the field, so
            // the set keeps its attach and detach callbacks.
            set
            {
                this._hotspots.Assign(value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Copying the handler to a local first means an unsubscribe on another thread between the
        /// check and the call cannot cause a null call.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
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
