/*
 * Maps six PostgreSQL tables in the public schema (info topics, zone groups, zones, users, zone
 * links and favourites) to entity classes for the Devart LINQ provider. Each class holds one
 * private field per column and exposes it through a property. The setter does nothing when the
 * value is equal; otherwise it raises PropertyChanging, stores the value, then raises
 * PropertyChanged, so a data context can track edits. Many-to-one sides use EntityRef and
 * one-to-many sides use EntitySet. A reference setter and the matching set's attach/detach
 * callbacks call each other, so both ends and the foreign-key field stay in step. Foreign-key id
 * setters throw once their reference has been loaded or assigned, so after that a relationship
 * changes only through the reference property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;
using Devart.Data.Linq;
using Devart.Data.Linq.Mapping;

namespace Conductor
{
	/// <summary>
	/// Rows of public.infotopics. This class has no associations, so every property is a plain
	/// column with change notification.
	/// </summary>
	[Table(Name="public.infotopics")]
	public class infotopic : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance and used by the parameterless SendPropertyChanging, which
		/// reports a change without naming a property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private string _name;
		
		private int _ordering;
		
		private string _topictext;

        private string _plaintext;

        public infotopic()
		{
		}

		/// <summary>
		/// BIGSERIAL with IsDbGenerated means the database assigns the key on insert, and
		/// AutoSync.OnInsert copies it back into _id afterwards. Until then a new instance reads 0.
		/// </summary>
		[Column(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id
		{
			get
			{
				return this._id;
			}
			set
			{
				// Equal values skip both events, so the entity is not reported as changed.
				// Changing fires before the store so listeners can still read the old value.
				if ((this._id != value))
				{
					this.SendPropertyChanging("id");
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// The quoted column name makes it a delimited identifier in SQL. UpdateCheck.Never leaves
		/// the column out of the optimistic-concurrency check on updates. CanBeNull=false and the
		/// VARCHAR length are declared here, but the setter itself does not check them.
		/// </summary>
		[Column(Storage="_name", CanBeNull=false, DbType="VARCHAR(255) NOT NULL", UpdateCheck=UpdateCheck.Never, Name="\"name\"")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in a different
				// instance raises no events.
				if ((this._name != value))
				{
					this.SendPropertyChanging("name");
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[Column(Storage="_ordering", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ordering
		{
			get
			{
				return this._ordering;
			}
			set
			{
				// Same early-return pattern as the other setters; ordering is stored as given,
				// with no range or uniqueness check here.
				if ((this._ordering != value))
				{
					this.SendPropertyChanging("ordering");
					this._ordering = value;
					this.SendPropertyChanged("ordering");
				}
			}
		}
		
		/// <summary>
		/// Without CanBeNull=false, null is stored as SQL NULL. topictext and plaintext are
		/// separate columns, and neither setter derives one from the other.
		/// </summary>
		[Column(Storage="_topictext", DbType="TEXT", UpdateCheck=UpdateCheck.Never)]
		public string topictext
		{
			get
			{
				return this._topictext;
			}
			set
			{
				if ((this._topictext != value))
				{
					this.SendPropertyChanging("topictext");
					this._topictext = value;
					this.SendPropertyChanged("topictext");
				}
			}
		}

        [Column(Storage = "_plaintext", DbType = "TEXT", UpdateCheck = UpdateCheck.Never)]
        public string plaintext
        {
            get
            {
                return this._plaintext;
            }
            set
            {
                if ((this._plaintext != value))
                {
                    this.SendPropertyChanging("plaintext");
                    this._plaintext = value;
                    this.SendPropertyChanged("plaintext");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name args, meaning some property changed
		/// rather than a named one.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Copying the delegate to a local before the null test means an unsubscribe between
			// the test and the call cannot leave a null to invoke.
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs after the field is stored, with a new args object per call that carries the
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Rows of public.zonegroups, the one side of the one-to-many relation with zones.
	/// </summary>
	[Table(Name="public.zonegroups")]
	public class zonegroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private string _groupname;
		
		private int _colour;
		
		/// <summary>
		/// Created once in the constructor and never replaced. The zones setter only changes its
		/// contents, so the callbacks wired here stay attached.
		/// </summary>
		private EntitySet<zone> _zones;

        public zonegroup()
		{
			// The two callbacks run when a zone is added to or removed from this set. They push
			// the change into that zone's own zonegroup reference so both ends agree.
			this._zones = new EntitySet<zone>(new Action<zone>(this.attach_zones), new Action<zone>(this.detach_zones));
		}

		[Column(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging("id");
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[Column(Storage="_groupname", CanBeNull=false, DbType="VARCHAR(255) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public string groupname
		{
			get
			{
				return this._groupname;
			}
			set
			{
				if ((this._groupname != value))
				{
					this.SendPropertyChanging("groupname");
					this._groupname = value;
					this.SendPropertyChanged("groupname");
				}
			}
		}
		
		[Column(Storage="_colour", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int colour
		{
			get
			{
				return this._colour;
			}
			set
			{
				if ((this._colour != value))
				{
					this.SendPropertyChanging("colour");
					this._colour = value;
					this.SendPropertyChanged("colour");
				}
			}
		}
		
		/// <summary>
		/// Pairs this group's id with zone.zonegroupid. The NO ACTION delete rule declares that the
		/// database rejects deleting a group while zones still reference it.
		/// </summary>
		[Association(Name="zonegroup_zone", Storage="_zones", ThisKey="id", OtherKey="zonegroupid", DeleteRule="NO ACTION")]
		public EntitySet<zone> zones
		{
			get
			{
				return this._zones;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping in the
				// passed object, which keeps the attach/detach callbacks in effect.
				this._zones.Assign(value);
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Example: group.zones.Add(z) calls this. It raises Changing for zones, then runs
		/// z.zonegroup = group. That setter stores group, copies group.id into z's zonegroupid and
		/// calls group.zones.Add(z) again. Any repeat call with the same group is then a no-op in
		/// the zone setter.
		/// </summary>
		private void attach_zones(zone entity)
		{
			this.SendPropertyChanging("zones");
			entity.zonegroup = this;
		}
		
		/// <summary>
		/// Clearing the zone's reference also sets its zonegroupid to null, so a zone removed from
		/// the set keeps no old group key.
		/// </summary>
		private void detach_zones(zone entity)
		{
			this.SendPropertyChanging("zones");
			entity.zonegroup = null;
		}
	}
	
	/// <summary>
	/// Rows of public.zones. A zone is the child of a zone group and the parent of event-zone links
	/// and zone links.
	/// </summary>
	[Table(Name="public.zones")]
	public class zone : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private string _zonename;
		
		private string _description;
		
		/// <summary>
		/// Nullable because a zone may belong to no group. The zonegroup setter writes this field
		/// directly to keep it equal to the referenced group's id.
		/// </summary>
		private Nullable<long> _zonegroupid;
		
		private EntitySet<eventzonelink> _eventzonelinks;
		
		/// <summary>
		/// Starts as the default struct, so HasLoadedOrAssignedValue stays false until the
		/// reference is loaded or set.
		/// </summary>
		private EntityRef<zonegroup> _zonegroup;
		
		private EntitySet<zonelink> _zonelinks;

        public zone()
		{
			this._eventzonelinks = new EntitySet<eventzonelink>(new Action<eventzonelink>(this.attach_eventzonelinks), new Action<eventzonelink>(this.detach_eventzonelinks));
			this._zonegroup = default(EntityRef<zonegroup>);
			this._zonelinks = new EntitySet<zonelink>(new Action<zonelink>(this.attach_zonelinks), new Action<zonelink>(this.detach_zonelinks));
		}

        /// <summary>
        /// Same generated-key mapping as the other tables; the value is 0 before insert.
        /// </summary>
        [Column(Storage = "_id", AutoSync = AutoSync.OnInsert, CanBeNull = false, DbType = "BIGSERIAL NOT NULL", IsPrimaryKey = true, IsDbGenerated = true)]
        public long id
        {
            get
            {
                return this._id;
            }

            set
            {
                if ((this._id != value))
                {
                    this.SendPropertyChanging("id");
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }
        
		[Column(Storage="_zonename", CanBeNull=false, DbType="VARCHAR(50) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public string zonename
		{
			get
			{
				return this._zonename;
			}
			set
			{
				if ((this._zonename != value))
				{
					this.SendPropertyChanging("zonename");
					this._zonename = value;
					this.SendPropertyChanged("zonename");
				}
			}
		}
		
		[Column(Storage="_description", DbType="VARCHAR(1024)", UpdateCheck=UpdateCheck.Never)]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging("description");
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}

        /// <summary>
        /// The mapped type is INT8 to match the BIGSERIAL id of zonegroups, and nulls are allowed.
        /// </summary>
        [Column(Storage = "_zonegroupid", DbType = "INT8", UpdateCheck = UpdateCheck.Never)]
        public Nullable<long> zonegroupid
        {
            get
            {
                return this._zonegroupid;
            }

            set
            {
                if ((this._zonegroupid != value))
                {
                    // Once the reference has been loaded or assigned, the key may change only
                    // through the zonegroup property, so setting the raw id throws. On a fresh
                    // zone whose group was never touched, zonegroupid = 5 simply stores 5.
                    if (this._zonegroup.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging("zonegroupid");
                    this._zonegroupid = value;
                    this.SendPropertyChanged("zonegroupid");
                }
            }
        }
        
		/// <summary>
		/// Links whose zoneid points at this zone. The callbacks at the end of the class set or
		/// clear each link's zone reference as links enter or leave the set.
		/// </summary>
		[Association(Name="zone_eventzonelink", Storage="_eventzonelinks", ThisKey="id", OtherKey="zoneid", DeleteRule="NO ACTION")]
		public EntitySet<eventzonelink> eventzonelinks
		{
			get
			{
				return this._eventzonelinks;
			}
			set
			{
				this._eventzonelinks.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks zonegroupid as this side's key column. No DeleteOnNull is declared,
		/// so setting the group to null only leaves zonegroupid null.
		/// </summary>
		[Association(Name="zonegroup_zone", Storage="_zonegroup", ThisKey="zonegroupid", OtherKey="id", IsForeignKey=true)]
		public zonegroup zonegroup
		{
			get
			{
				return this._zonegroup.Entity;
			}
			set
			{
				zonegroup previousValue = this._zonegroup.Entity;
				// The second test lets the first assignment through even when old and new are both
				// null, which marks an untouched reference as assigned. After that, reassigning
				// the same group is a no-op, and this stops the mutual calls with the zones
				// callbacks from recursing.
				if (((previousValue != value) 
							|| (this._zonegroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("zonegroup");
					if ((previousValue != null))
					{
						// The entity is cleared before removing this zone from the old group's
						// set. The detach callback then sets zonegroup to null, finds
						// previousValue already null on an assigned reference, and returns at
						// once.
						this._zonegroup.Entity = null;
						previousValue.zones.Remove(this);
					}
					this._zonegroup.Entity = value;
					if ((value != null))
					{
						// Writes the field directly, skipping the zonegroupid setter's check and
						// notifications. It copies the group's current id, which is 0 for a group
						// not yet inserted.
						this._zonegroupid = ((Nullable<long>)(value.id));
						value.zones.Add(this);
					}
					else
					{
						// A zone without a group keeps a null key rather than 0.
						this._zonegroupid = default(Nullable<long>);
					}
					this.SendPropertyChanged("zonegroup");
				}
			}
		}
		
		[Association(Name="zone_zonelink", Storage="_zonelinks", ThisKey="id", OtherKey="zoneid", DeleteRule="NO ACTION")]
		public EntitySet<zonelink> zonelinks
		{
			get
			{
				return this._zonelinks;
			}
			set
			{
				this._zonelinks.Assign(value);
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Adding a link to eventzonelinks points the link's zone at this zone; removing it sets
		/// the link's zone to null.
		/// </summary>
		private void attach_eventzonelinks(eventzonelink entity)
		{
			this.SendPropertyChanging("eventzonelinks");
			entity.zone = this;
		}
		
		private void detach_eventzonelinks(eventzonelink entity)
		{
			this.SendPropertyChanging("eventzonelinks");
			entity.zone = null;
		}
		
		/// <summary>
		/// Same pairing for zonelinks. A link removed here gets a null zone, which under zonelink's
		/// DeleteOnNull mapping marks it for deletion.
		/// </summary>
		private void attach_zonelinks(zonelink entity)
		{
			this.SendPropertyChanging("zonelinks");
			entity.zone = this;
		}
		
		private void detach_zonelinks(zonelink entity)
		{
			this.SendPropertyChanging("zonelinks");
			entity.zone = null;
		}
	}
	
	/// <summary>
	/// Rows of public.users, each tied to exactly one user group through a non-nullable key.
	/// </summary>
	[Table(Name="public.users")]
	public class user : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private string _name;
		
		private string _fullname;
		
		private string _description;
		
		private string _password;
		
		/// <summary>
		/// Non-nullable, unlike zone.zonegroupid. Clearing usergroup writes 0 here rather than
		/// null.
		/// </summary>
		private long _groupid;
		
		private bool _enabled;
		
		private bool _mustchangepswd;
		
		/// <summary>
		/// A non-nullable DateTime, so a new user holds DateTime.MinValue until the expiry is set.
		/// </summary>
		private System.DateTime _passwordexpirydate;

        private EntityRef<usergroup> _usergroup;

        /// <summary>
        /// The group reference starts unassigned, so groupid can be set directly until the
        /// reference is loaded or assigned.
        /// </summary>
        public user()
        {
            this._usergroup = default(EntityRef<usergroup>);
        }

        [Column(Storage = "_id", AutoSync = AutoSync.OnInsert, CanBeNull = false, DbType = "BIGSERIAL NOT NULL", IsPrimaryKey = true, IsDbGenerated = true)]
        public long id
        {
            get
            {
                return this._id;
            }

            set
            {
                if ((this._id != value))
                {
                    this.SendPropertyChanging("id");
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        [Column(Storage = "_name", CanBeNull = false, DbType = "VARCHAR(50) NOT NULL", UpdateCheck = UpdateCheck.Never, Name = "\"name\"")]
        public string name
        {
            get
            {
                return this._name;
            }

            set
            {
                if ((this._name != value))
                {
                    this.SendPropertyChanging("name");
                    this._name = value;
                    this.SendPropertyChanged("name");
                }
            }
        }
        
		[Column(Storage="_fullname", DbType="VARCHAR(255)", UpdateCheck=UpdateCheck.Never)]
		public string fullname
		{
			get
			{
				return this._fullname;
			}
			set
			{
				if ((this._fullname != value))
				{
					this.SendPropertyChanging("fullname");
					this._fullname = value;
					this.SendPropertyChanged("fullname");
				}
			}
		}
		
		[Column(Storage="_description", DbType="VARCHAR(1024)", UpdateCheck=UpdateCheck.Never)]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging("description");
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		/// <summary>
		/// The quoted column name is a delimited identifier, as with name. The setter stores the
		/// string as given and does no transformation of its own.
		/// </summary>
		[Column(Storage="_password", CanBeNull=false, DbType="VARCHAR(255) NOT NULL", UpdateCheck=UpdateCheck.Never, Name="\"password\"")]
		public string password
		{
			get
			{
				return this._password;
			}
			set
			{
				if ((this._password != value))
				{
					this.SendPropertyChanging("password");
					this._password = value;
					this.SendPropertyChanged("password");
				}
			}
		}

        [Column(Storage = "_groupid", CanBeNull = false, DbType = "INT8 NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public long groupid
        {
            get
            {
                return this._groupid;
            }
            set
            {
                if ((this._groupid != value))
                {
                    // Throws for the same reason as zone.zonegroupid: once usergroup is loaded or
                    // assigned, changing the raw key would let it disagree with the reference.
                    if (this._usergroup.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging("groupid");
                    this._groupid = value;
                    this.SendPropertyChanged("groupid");
                }
            }
        }
        
		[Column(Storage="_enabled", CanBeNull=false, DbType="BOOL NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool enabled
		{
			get
			{
				return this._enabled;
			}
			set
			{
				if ((this._enabled != value))
				{
					this.SendPropertyChanging("enabled");
					this._enabled = value;
					this.SendPropertyChanged("enabled");
				}
			}
		}
		
		[Column(Storage="_mustchangepswd", CanBeNull=false, DbType="BOOL NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool mustchangepswd
		{
			get
			{
				return this._mustchangepswd;
			}
			set
			{
				if ((this._mustchangepswd != value))
				{
					this.SendPropertyChanging("mustchangepswd");
					this._mustchangepswd = value;
					this.SendPropertyChanged("mustchangepswd");
				}
			}
		}
		
		[Column(Storage="_passwordexpirydate", CanBeNull=false, DbType="TIMESTAMP NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime passwordexpirydate
		{
			get
			{
				return this._passwordexpirydate;
			}
			set
			{
				if ((this._passwordexpirydate != value))
				{
					this.SendPropertyChanging("passwordexpirydate");
					this._passwordexpirydate = value;
					this.SendPropertyChanged("passwordexpirydate");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull=true means that setting usergroup to null marks this user for deletion on
		/// submit, instead of saving a user without a group.
		/// </summary>
		[Association(Name="usergroup_user", Storage="_usergroup", ThisKey="groupid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
		public usergroup usergroup
		{
			get
			{
				return this._usergroup.Entity;
			}
			set
			{
				usergroup previousValue = this._usergroup.Entity;
				if (((previousValue != value) 
							|| (this._usergroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("usergroup");
					if ((previousValue != null))
					{
						// Cleared before removing from the old group's users, so any callback that
						// sets this reference back to null returns without re-entering this
						// branch.
						this._usergroup.Entity = null;
						previousValue.users.Remove(this);
					}
					this._usergroup.Entity = value;
					if ((value != null))
					{
						// Copies the group's key, for example 3 when the group's id is 3, then
						// adds this user to that group's users so the collection matches.
						this._groupid = value.id;
						value.users.Add(this);
					}
					else
					{
						// 0 is written because groupid cannot hold null.
						this._groupid = default(long);
					}
					this.SendPropertyChanged("usergroup");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Rows of public.zonelinks, each joining one device to one zone through two required foreign
	/// keys.
	/// </summary>
	[Table(Name="public.zonelinks")]
	public class zonelink : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private long _deviceid;
		
		/// <summary>
		/// Both keys are non-nullable, so a link with a cleared device or zone holds 0 in that key.
		/// </summary>
		private long _zoneid;
		
		private EntityRef<device> _device;
		
		private EntityRef<zone> _zone;

        public zonelink()
		{
			// Both references start unassigned, so deviceid and zoneid may be set directly on a
			// new link until either reference is used.
			this._device = default(EntityRef<device>);
			this._zone = default(EntityRef<zone>);
		}

        [Column(Storage = "_id", AutoSync = AutoSync.OnInsert, CanBeNull = false, DbType = "BIGSERIAL NOT NULL", IsPrimaryKey = true, IsDbGenerated = true)]
        public long id
        {
            get
            {
                return this._id;
            }

            set
            {
                if ((this._id != value))
                {
                    this.SendPropertyChanging("id");
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        [Column(Storage = "_deviceid", CanBeNull = false, DbType = "INT8 NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public long deviceid
		{
			get
			{
				return this._deviceid;
			}
			set
			{
				if ((this._deviceid != value))
				{
					// Throws once the device reference is loaded or assigned; after that, change
					// the device through the device property.
					if (this._device.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging("deviceid");
					this._deviceid = value;
					this.SendPropertyChanged("deviceid");
				}
			}
		}
		
		[Column(Storage="_zoneid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long zoneid
		{
			get
			{
				return this._zoneid;
			}
			set
			{
				if ((this._zoneid != value))
				{
					// Same rule for the zone side, checked independently of the device side.
					if (this._zone.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging("zoneid");
					this._zoneid = value;
					this.SendPropertyChanged("zoneid");
				}
			}
		}
		
		/// <summary>
		/// Both references are DeleteOnNull, so clearing either one marks the link for deletion
		/// rather than saving it with a key of 0.
		/// </summary>
		[Association(Name="device_zonelink", Storage="_device", ThisKey="deviceid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
		public device device
		{
			get
			{
				return this._device.Entity;
			}
			set
			{
				device previousValue = this._device.Entity;
				// The guard lets the first assignment through and ignores repeats, which ends the
				// mutual calls with device.zonelinks.
				if (((previousValue != value) 
							|| (this._device.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("device");
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old device's zonelinks, so a
						// callback that nulls it again does nothing.
						this._device.Entity = null;
						previousValue.zonelinks.Remove(this);
					}
					this._device.Entity = value;
					if ((value != null))
					{
						// Example: assigning a device whose id is 12 sets deviceid to 12, and the
						// link joins that device's zonelinks.
						this._deviceid = value.id;
						value.zonelinks.Add(this);
					}
					else
					{
						this._deviceid = default(long);
					}
					this.SendPropertyChanged("device");
				}
			}
		}
		
		[Association(Name="zone_zonelink", Storage="_zone", ThisKey="zoneid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
		public zone zone
		{
			get
			{
				return this._zone.Entity;
			}
			set
			{
				zone previousValue = this._zone.Entity;
				// Same guard as the device side; repeating an assigned zone does nothing.
				if (((previousValue != value) 
							|| (this._zone.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("zone");
					if ((previousValue != null))
					{
						// Cleared first so that detach_zonelinks on the old zone, which sets zone
						// to null, finds nothing to do.
						this._zone.Entity = null;
						previousValue.zonelinks.Remove(this);
					}
					this._zone.Entity = value;
					if ((value != null))
					{
						// Copies the zone's id and adds the link to its zonelinks, which runs
						// attach_zonelinks and returns through the guard above.
						this._zoneid = value.id;
						value.zonelinks.Add(this);
					}
					else
					{
						// 0 because zoneid is not nullable; the DeleteOnNull mapping covers this
						// cleared state.
						this._zoneid = default(long);
					}
					this.SendPropertyChanged("zone");
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Rows of public.favourites, the parent side of favlinks.
	/// </summary>
	[Table(Name="public.favourites")]
	public class favourite : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;

        private string _name;

        /// <summary>
        /// An INT4 column; the setter stores any int and does not check its range.
        /// </summary>
        private int _itemkind;

        private EntitySet<favlink> _favlinks;

        public favourite()
        {
            // The callbacks keep each favlink's favourite reference in step with membership in
            // this set.
            this._favlinks = new EntitySet<favlink>(new Action<favlink>(this.attach_favlinks), new Action<favlink>(this.detach_favlinks));
        }

        [Column(Storage = "_id", AutoSync = AutoSync.OnInsert, CanBeNull = false, DbType = "BIGSERIAL NOT NULL", IsPrimaryKey = true, IsDbGenerated = true)]
        public long id
        {
            get
            {
                return this._id;
            }

            set
            {
                if ((this._id != value))
                {
                    this.SendPropertyChanging("id");
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// Quoted like the other name columns, with length 255 declared but not checked in the
        /// setter.
        /// </summary>
        [Column(Storage = "_name", CanBeNull = false, DbType = "VARCHAR(255) NOT NULL", UpdateCheck = UpdateCheck.Never, Name = "\"name\"")]
        public string name
        {
            get
            {
                return this._name;
            }

            set
            {
                if ((this._name != value))
                {
                    this.SendPropertyChanging("name");
                    this._name = value;
                    this.SendPropertyChanged("name");
                }
            }
        }
        
		[Column(Storage="_itemkind", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int itemkind
		{
			get
			{
				return this._itemkind;
			}
			set
			{
				if ((this._itemkind != value))
				{
					this.SendPropertyChanging("itemkind");
					this._itemkind = value;
					this.SendPropertyChanged("itemkind");
				}
			}
		}
		
		/// <summary>
		/// The CASCADE rule declares that deleting a favourite row deletes its favlink rows in the
		/// database. This differs from the NO ACTION rules on zone groups and zones.
		/// </summary>
		[Association(Name="favourite_favlink", Storage="_favlinks", ThisKey="id", OtherKey="favouriteid", DeleteRule="CASCADE")]
		public EntitySet<favlink> favlinks
		{
			get
			{
				return this._favlinks;
			}
			set
			{
				// Assign keeps the same set object, so the callbacks from the constructor still
				// run for each favlink added or removed.
				this._favlinks.Assign(value);
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Fires only after the field holds the new value, so handlers read the updated property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Adding a favlink raises Changing for favlinks, then points the favlink at this
		/// favourite.
		/// </summary>
		private void attach_favlinks(favlink entity)
		{
			this.SendPropertyChanging("favlinks");
			entity.favourite = this;
		}
		
		/// <summary>
		/// Removing a favlink clears its favourite reference, the same pattern as zone groups and
		/// zones.
		/// </summary>
		private void detach_favlinks(favlink entity)
		{
			this.SendPropertyChanging("favlinks");
			entity.favourite = null;
		}
	}
}
