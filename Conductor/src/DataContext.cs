/*
 * Maps tables in PostgreSQL's public schema to entity classes for Devart's LINQ provider.
 * Attributes on each class name its table, its columns and its associations. Every property setter
 * raises PropertyChanging before a real change and PropertyChanged after it, so a change tracker
 * can capture the old value and record the edit. The child classes attrlink, scheduleitem and
 * hotspot each hold a foreign-key id and an EntityRef to the parent. The parent classes
 * audiosequence and emaillist hold EntitySets whose attach and detach callbacks set the child's
 * back reference, so changing either side keeps the key, the reference and the parent's set in
 * step.
 */
namespace Conductor
{
	using Devart.Data.Linq;
	using Devart.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Linq.Expressions;
	
	/// <summary>
	/// A row linking one device to one attr by their ids, with a navigation reference for each key.
	/// </summary>
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.attrlinks")]
	public class attrlink : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, reused by the parameterless
		/// SendPropertyChanging so that call allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private long _deviceid;
		
		private long _attrid;
		
		/// <summary>
		/// Holds the attr matching _attrid. While it is default, nothing is loaded or assigned, and
		/// only then may attrid be written directly.
		/// </summary>
		private EntityRef<attr> _attr;
		
		private EntityRef<device> _device;
		
		public attrlink()
		{
			// Both references start unloaded, so HasLoadedOrAssignedValue stays false until the
			// context loads one or a caller assigns one.
			this._attr = default(EntityRef<attr>);
			this._device = default(EntityRef<device>);
		}
		
		/// <summary>
		/// BIGSERIAL key filled in by the database. AutoSync.OnInsert reads it back after insert,
		/// so a new object keeps 0 until it is submitted.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
		public long id
		{
			get
			{
				return this._id;
			}
			set
			{
				// Events fire only for a different value, and the Changing event precedes the
				// write so a listener still sees the old value.
				if ((this._id != value))
				{
					this.SendPropertyChanging("id");
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the optimistic concurrency comparison on
		/// update.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_deviceid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once the device reference is loaded or assigned, writing the raw key would
					// make it disagree with that object, so it throws and the change must go
					// through the device property.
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_attrid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long attrid
		{
			get
			{
				return this._attrid;
			}
			set
			{
				if ((this._attrid != value))
				{
					// Same guard as deviceid: after the attr reference is loaded or assigned,
					// change the link only through the attr property.
					if (this._attr.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging("attrid");
					this._attrid = value;
					this.SendPropertyChanged("attrid");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull marks this as a required link, so setting attr to null flags the row for
		/// deletion instead of keeping it with key 0.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="attr_attrlink", Storage="_attr", ThisKey="attrid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
		public attr attr
		{
			get
			{
				return this._attr.Entity;
			}
			set
			{
				attr previousValue = this._attr.Entity;
				// The second test lets the first assignment run even when it matches the current
				// entity, so an unloaded reference becomes assigned and the key is written.
				if (((previousValue != value) 
							|| (this._attr.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("attr");
					if ((previousValue != null))
					{
						// The entity is cleared before Remove. If the set's detach handler writes
						// null back into this property, the setter sees null equal to null with a
						// loaded value and returns, which ends the recursion.
						this._attr.Entity = null;
						previousValue.attrlinks.Remove(this);
					}
					this._attr.Entity = value;
					if ((value != null))
					{
						// For example, assigning an attr with id 7 sets _attrid to 7 and adds this
						// link to that attr's attrlinks. If Add assigns the same attr back, the
						// test above skips it.
						this._attrid = value.id;
						value.attrlinks.Add(this);
					}
					else
					{
						// Clearing the reference resets the key to 0, which matches no BIGSERIAL
						// row.
						this._attrid = default(long);
					}
					this.SendPropertyChanged("attr");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as attr, keyed by deviceid against device.id and kept in step with
		/// device.attrlinks.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="device_attrlink", Storage="_device", ThisKey="deviceid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
		public device device
		{
			get
			{
				return this._device.Entity;
			}
			set
			{
				device previousValue = this._device.Entity;
				if (((previousValue != value) 
							|| (this._device.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("device");
					if ((previousValue != null))
					{
						this._device.Entity = null;
						// Leaves the old device's attrlinks after the entity is nulled, for the
						// same recursion reason as with attr.
						previousValue.attrlinks.Remove(this);
					}
					this._device.Entity = value;
					if ((value != null))
					{
						// The key is copied from the new device at assignment time, so it holds
						// whatever id that object has at that moment.
						this._deviceid = value.id;
						value.attrlinks.Add(this);
					}
					else
					{
						this._deviceid = default(long);
					}
					this.SendPropertyChanged("device");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The handler is copied to a local before the null check so that an unsubscribe between
		/// the check and the call cannot leave a null delegate being invoked.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args naming the property about to change.
		/// </summary>
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raised after the field is written, with the same local-copy guard against a concurrent
		/// unsubscribe.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// A sequence row that is the parent of buttons, steps and schedule template events, with name,
	/// description, priority and repeats columns.
	/// </summary>
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.audiosequences")]
	public class audiosequence : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private string _name;
		
		/// <summary>
		/// The only optional column here: it has no CanBeNull=false, so null is stored as is, up to
		/// 1024 characters.
		/// </summary>
		private string _description;
		
		private int _priority;
		
		private int _repeats;
		
		/// <summary>
		/// The one-to-many sets are built once in the constructor, so the getters never return
		/// null.
		/// </summary>
		private EntitySet<button> _buttons;
		
		private EntitySet<audiosequencestep> _audiosequencesteps;
		
		private EntitySet<scheduletemplateevent> _scheduletemplateevents;
		
		public audiosequence()
		{
			// Each set gets attach and detach callbacks that run when a child is added or removed,
			// keeping the child's back reference in step with the set.
			this._buttons = new EntitySet<button>(new Action<button>(this.attach_buttons), new Action<button>(this.detach_buttons));
			this._audiosequencesteps = new EntitySet<audiosequencestep>(new Action<audiosequencestep>(this.attach_audiosequencesteps), new Action<audiosequencestep>(this.detach_audiosequencesteps));
			this._scheduletemplateevents = new EntitySet<scheduletemplateevent>(new Action<scheduletemplateevent>(this.attach_scheduletemplateevents), new Action<scheduletemplateevent>(this.detach_scheduletemplateevents));
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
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
		/// The quoted column name makes PostgreSQL match the identifier exactly rather than folding
		/// or reading it as a keyword.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Name="\"name\"", Storage="_name", CanBeNull=false, DbType="VARCHAR(50) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VARCHAR(1024)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_priority", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int priority
		{
			get
			{
				return this._priority;
			}
			set
			{
				if ((this._priority != value))
				{
					this.SendPropertyChanging("priority");
					this._priority = value;
					this.SendPropertyChanged("priority");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_repeats", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int repeats
		{
			get
			{
				return this._repeats;
			}
			set
			{
				if ((this._repeats != value))
				{
					this.SendPropertyChanging("repeats");
					this._repeats = value;
					this.SendPropertyChanged("repeats");
				}
			}
		}
		
		/// <summary>
		/// Buttons point here through their audiosequenceid. NO ACTION records that the database
		/// does not remove them when this row is deleted.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="audiosequence_button", Storage="_buttons", ThisKey="id", OtherKey="audiosequenceid", DeleteRule="NO ACTION")]
		public EntitySet<button> buttons
		{
			get
			{
				return this._buttons;
			}
			set
			{
				// Assign replaces the set's contents with the given items, firing the callbacks,
				// and keeps the same EntitySet object.
				this._buttons.Assign(value);
			}
		}
		
		/// <summary>
		/// Steps join through seqid. CASCADE records that deleting this row in the database also
		/// deletes its steps, unlike buttons and template events.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="audiosequence_audiosequencestep", Storage="_audiosequencesteps", ThisKey="id", OtherKey="seqid", DeleteRule="CASCADE")]
		public EntitySet<audiosequencestep> audiosequencesteps
		{
			get
			{
				return this._audiosequencesteps;
			}
			set
			{
				this._audiosequencesteps.Assign(value);
			}
		}
		
		/// <summary>
		/// Template events join through sequenceid with the NO ACTION rule.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="audiosequence_scheduletemplateevent", Storage="_scheduletemplateevents", ThisKey="id", OtherKey="sequenceid", DeleteRule="NO ACTION")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises a change for the set, then points the button at this sequence. In the child
		/// setter pattern used in this file, that copies this id into the child's key.
		/// </summary>
		private void attach_buttons(button entity)
		{
			this.SendPropertyChanging("buttons");
			entity.audiosequence = this;
		}
		
		/// <summary>
		/// Clearing the child's reference detaches it. Under the setter pattern shown in this file,
		/// the child's key then falls back to 0.
		/// </summary>
		private void detach_buttons(button entity)
		{
			this.SendPropertyChanging("buttons");
			entity.audiosequence = null;
		}
		
		/// <summary>
		/// Same attach pattern for steps.
		/// </summary>
		private void attach_audiosequencesteps(audiosequencestep entity)
		{
			this.SendPropertyChanging("audiosequencesteps");
			entity.audiosequence = this;
		}
		
		private void detach_audiosequencesteps(audiosequencestep entity)
		{
			this.SendPropertyChanging("audiosequencesteps");
			entity.audiosequence = null;
		}
		
		/// <summary>
		/// Same attach pattern for schedule template events.
		/// </summary>
		private void attach_scheduletemplateevents(scheduletemplateevent entity)
		{
			this.SendPropertyChanging("scheduletemplateevents");
			entity.audiosequence = this;
		}
		
		private void detach_scheduletemplateevents(scheduletemplateevent entity)
		{
			this.SendPropertyChanging("scheduletemplateevents");
			entity.audiosequence = null;
		}
	}
	
	/// <summary>
	/// A named row with addresses, body and relyaddress text that buttons can point to. All four
	/// text columns are required.
	/// </summary>
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.emaillists")]
	public class emaillist : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private string _name;
		
		/// <summary>
		/// All addresses are stored together in one TEXT value, and this class applies no format or
		/// splitting.
		/// </summary>
		private string _addresses;
		
		private string _body;
		
		private string _relyaddress;
		
		private EntitySet<button> _buttons;
		
		public emaillist()
		{
			// Created in the constructor with callbacks that set each button's emaillist
			// reference.
			this._buttons = new EntitySet<button>(new Action<button>(this.attach_buttons), new Action<button>(this.detach_buttons));
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Name="\"name\"", Storage="_name", CanBeNull=false, DbType="VARCHAR(255) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_addresses", CanBeNull=false, DbType="TEXT NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public string addresses
		{
			get
			{
				return this._addresses;
			}
			set
			{
				if ((this._addresses != value))
				{
					this.SendPropertyChanging("addresses");
					this._addresses = value;
					this.SendPropertyChanged("addresses");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_body", CanBeNull=false, DbType="TEXT NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public string body
		{
			get
			{
				return this._body;
			}
			set
			{
				if ((this._body != value))
				{
					this.SendPropertyChanging("body");
					this._body = value;
					this.SendPropertyChanged("body");
				}
			}
		}
		
		/// <summary>
		/// Required column up to 255 characters. The setter only compares and stores the value.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_relyaddress", CanBeNull=false, DbType="VARCHAR(255) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public string relyaddress
		{
			get
			{
				return this._relyaddress;
			}
			set
			{
				if ((this._relyaddress != value))
				{
					this.SendPropertyChanging("relyaddress");
					this._relyaddress = value;
					this.SendPropertyChanged("relyaddress");
				}
			}
		}
		
		/// <summary>
		/// Buttons join through their emaillistid, and NO ACTION records that they survive deletion
		/// of this row in the database.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="emaillist_button", Storage="_buttons", ThisKey="id", OtherKey="emaillistid", DeleteRule="NO ACTION")]
		public EntitySet<button> buttons
		{
			get
			{
				return this._buttons;
			}
			set
			{
				this._buttons.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Adding a button to this list's set assigns the button's emaillist, which in turn keeps
		/// its foreign key in step.
		/// </summary>
		private void attach_buttons(button entity)
		{
			this.SendPropertyChanging("buttons");
			entity.emaillist = this;
		}
		
		/// <summary>
		/// Removing a button clears its emaillist reference.
		/// </summary>
		private void detach_buttons(button entity)
		{
			this.SendPropertyChanging("buttons");
			entity.emaillist = null;
		}
	}
	
	/// <summary>
	/// A date held as three int columns, tied to a schedule template through templateid.
	/// </summary>
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.scheduleitems")]
	public class scheduleitem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		/// <summary>
		/// The setters accept any int and do no calendar check, so an impossible day or month is
		/// stored as given.
		/// </summary>
		private int _dayofmonth;
		
		private int _month;
		
		private int _year;
		
		private long _templateid;
		
		private EntityRef<scheduletemplate> _scheduletemplate;
		
		public scheduleitem()
		{
			this._scheduletemplate = default(EntityRef<scheduletemplate>);
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_dayofmonth", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int dayofmonth
		{
			get
			{
				return this._dayofmonth;
			}
			set
			{
				if ((this._dayofmonth != value))
				{
					this.SendPropertyChanging("dayofmonth");
					this._dayofmonth = value;
					this.SendPropertyChanged("dayofmonth");
				}
			}
		}
		
		/// <summary>
		/// Quoted names keep month and year from clashing with SQL keywords in PostgreSQL.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Name="\"month\"", Storage="_month", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int month
		{
			get
			{
				return this._month;
			}
			set
			{
				if ((this._month != value))
				{
					this.SendPropertyChanging("month");
					this._month = value;
					this.SendPropertyChanged("month");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Name="\"year\"", Storage="_year", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int year
		{
			get
			{
				return this._year;
			}
			set
			{
				if ((this._year != value))
				{
					this.SendPropertyChanging("year");
					this._year = value;
					this.SendPropertyChanged("year");
				}
			}
		}
		
		/// <summary>
		/// Guarded like the attrlink keys: once scheduletemplate is loaded or assigned, the raw id
		/// cannot be written.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_templateid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long templateid
		{
			get
			{
				return this._templateid;
			}
			set
			{
				if ((this._templateid != value))
				{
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
		/// Required link to the template. With DeleteOnNull set, setting it to null marks the item
		/// for deletion.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="scheduletemplate_scheduleitem", Storage="_scheduletemplate", ThisKey="templateid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
		public scheduletemplate scheduletemplate
		{
			get
			{
				return this._scheduletemplate.Entity;
			}
			set
			{
				scheduletemplate previousValue = this._scheduletemplate.Entity;
				// Runs on a real change, or on the first assignment to an unloaded reference.
				if (((previousValue != value) 
							|| (this._scheduletemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("scheduletemplate");
					if ((previousValue != null))
					{
						this._scheduletemplate.Entity = null;
						// Moves the item out of the old template's scheduleitems after the
						// reference is nulled, to stop detach recursion.
						previousValue.scheduleitems.Remove(this);
					}
					this._scheduletemplate.Entity = value;
					if ((value != null))
					{
						// Copies the template's id into the key, then joins that template's
						// scheduleitems.
						this._templateid = value.id;
						value.scheduleitems.Add(this);
					}
					else
					{
						this._templateid = default(long);
					}
					this.SendPropertyChanged("scheduletemplate");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// A row holding a schema version number alongside its generated id.
	/// </summary>
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.versions")]
	public class version : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		/// <summary>
		/// New instances start with this value from the field initializer. Rows read from the
		/// database overwrite it through the Storage field named in the mapping.
		/// </summary>
		private int _schemaversion = 4;
		
		public version()
		{
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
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
		/// A plain int column with no association or validation, changed only through the normal
		/// event pattern.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_schemaversion", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int schemaversion
		{
			get
			{
				return this._schemaversion;
			}
			set
			{
				if ((this._schemaversion != value))
				{
					this.SendPropertyChanging("schemaversion");
					this._schemaversion = value;
					this.SendPropertyChanged("schemaversion");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// A named, coloured hotspot on one mapimage, with integer x, y, width and height, and a linkid
	/// and linkkind pair.
	/// </summary>
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.hotspots")]
	public class hotspot : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private string _name;
		
		private int _colour;
		
		/// <summary>
		/// Foreign key to mapimage, kept in step with _mapimage by the association setter.
		/// </summary>
		private long _mapid;
		
		/// <summary>
		/// Has no association, so it can be changed freely without the guard mapid has, and nothing
		/// here checks what it points to.
		/// </summary>
		private long _linkid;
		
		private int _linkkind;
		
		private int _x;
		
		private int _y;
		
		private int _width;
		
		private int _height;
		
		private EntityRef<mapimage> _mapimage;
		
		public hotspot()
		{
			// Starts unloaded, which is what permits direct writes to mapid until a mapimage is
			// loaded or assigned.
			this._mapimage = default(EntityRef<mapimage>);
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Name="\"name\"", Storage="_name", CanBeNull=false, DbType="VARCHAR(255) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_colour", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_mapid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long mapid
		{
			get
			{
				return this._mapid;
			}
			set
			{
				if ((this._mapid != value))
				{
					// Throws once mapimage is loaded or assigned, so mapid and the referenced
					// object cannot drift apart.
					if (this._mapimage.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging("mapid");
					this._mapid = value;
					this.SendPropertyChanged("mapid");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_linkid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long linkid
		{
			get
			{
				return this._linkid;
			}
			set
			{
				if ((this._linkid != value))
				{
					this.SendPropertyChanging("linkid");
					this._linkid = value;
					this.SendPropertyChanged("linkid");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_linkkind", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int linkkind
		{
			get
			{
				return this._linkkind;
			}
			set
			{
				if ((this._linkkind != value))
				{
					this.SendPropertyChanging("linkkind");
					this._linkkind = value;
					this.SendPropertyChanged("linkkind");
				}
			}
		}
		
		/// <summary>
		/// Geometry setters accept any int, including negative or zero sizes, and store them
		/// unchecked.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_x", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int x
		{
			get
			{
				return this._x;
			}
			set
			{
				if ((this._x != value))
				{
					this.SendPropertyChanging("x");
					this._x = value;
					this.SendPropertyChanged("x");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_y", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int y
		{
			get
			{
				return this._y;
			}
			set
			{
				if ((this._y != value))
				{
					this.SendPropertyChanging("y");
					this._y = value;
					this.SendPropertyChanged("y");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_width", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int width
		{
			get
			{
				return this._width;
			}
			set
			{
				if ((this._width != value))
				{
					this.SendPropertyChanging("width");
					this._width = value;
					this.SendPropertyChanged("width");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_height", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int height
		{
			get
			{
				return this._height;
			}
			set
			{
				if ((this._height != value))
				{
					this.SendPropertyChanging("height");
					this._height = value;
					this.SendPropertyChanged("height");
				}
			}
		}
		
		/// <summary>
		/// Required link to the map image through mapid. DeleteOnNull marks the hotspot for
		/// deletion when this is cleared.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="mapimage_hotspot", Storage="_mapimage", ThisKey="mapid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
		public mapimage mapimage
		{
			get
			{
				return this._mapimage.Entity;
			}
			set
			{
				mapimage previousValue = this._mapimage.Entity;
				if (((previousValue != value) 
							|| (this._mapimage.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("mapimage");
					if ((previousValue != null))
					{
						this._mapimage.Entity = null;
						// The hotspot leaves the old map's hotspots only after the reference is
						// nulled, so a detach callback writing null back finds nothing to change.
						previousValue.hotspots.Remove(this);
					}
					this._mapimage.Entity = value;
					if ((value != null))
					{
						// Takes the new map's id as the key and then joins its hotspots. Assigning
						// null instead resets mapid to 0.
						this._mapid = value.id;
						value.hotspots.Add(this);
					}
					else
					{
						this._mapid = default(long);
					}
					this.SendPropertyChanged("mapimage");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Fires after the field is written so listeners read the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
