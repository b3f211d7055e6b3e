/*
 * Maps four PostgreSQL tables in the public schema to Devart LinqConnect entity classes, with one
 * object per row and private fields holding the column values. Every column property setter
 * compares the new value with the stored one and, only when they differ, raises PropertyChanging
 * before the write and PropertyChanged after it, so a subscribed change tracker sees the old state
 * before it is overwritten. Each class holds EntityRef fields for its parent rows. The association
 * setters keep the foreign-key field, the EntityRef and the parent's child collection in step,
 * while the plain foreign-key setters refuse a change once the parent reference has been loaded or
 * assigned. Primary keys come from BIGSERIAL columns and are read back after insert.
 */
namespace Conductor
{
	using Devart.Data.Linq;
	using Devart.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
#pragma warning disable 1591


	/// <summary>
	/// One row of public.actionparams: a named text value owned by one action through actionid. The
	/// action association carries DeleteOnNull, so this row cannot exist without its parent.
	/// </summary>
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.actionparams")]
	public class actionparam : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		private long _id;
		
		private long _actionid;
		
		private string _name;
		
		private string _value;
		
		/// <summary>
		/// Holds the owning action, loaded lazily or assigned directly; HasLoadedOrAssignedValue on
		/// this field decides whether actionid may still be set directly.
		/// </summary>
		private EntityRef<action> _action;

		public actionparam()
		{
            // Starting from the default EntityRef leaves the reference neither loaded nor
            // assigned, so actionid can be set freely until the action property is used.
            this._action = default(EntityRef<action>);
		}

		/// <summary>
		/// The database fills this BIGSERIAL key on insert, and AutoSync.OnInsert copies the new
		/// value back into _id after the insert. A new object therefore reads 0 until it is
		/// submitted.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id
		{
			get
			{
				return this._id;
			}
			set
			{
				// Skipping equal values means that assigning the same id twice raises no events
				// and marks nothing as changed.
				if ((this._id != value))
				{
					this.SendPropertyChanging("id");
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// Foreign key to action.id, INT8 to match the BIGSERIAL key. UpdateCheck.Never keeps this
		/// column out of optimistic concurrency checks, and the same holds for every non-key column
		/// in this file.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_actionid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long actionid
		{
			get
			{
				return this._actionid;
			}
			set
			{
				if ((this._actionid != value))
				{
                    // Once the action reference has been loaded or assigned, the key must be
                    // changed through the action property instead; a direct write here would leave
                    // _actionid and _action pointing at different rows, so it throws.
                    if (this._action.HasLoadedOrAssignedValue)
                    {
                        throw new Devart.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					this.SendPropertyChanging("actionid");
					this._actionid = value;
					this.SendPropertyChanged("actionid");
				}
			}
		}
		
		/// <summary>
		/// The column name is written in double quotes, so PostgreSQL matches it as a quoted
		/// identifier, exactly as written in lowercase.
		/// </summary>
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
		
		/// <summary>
		/// TEXT NOT NULL: the value has no length limit but must not be null when saved.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Name="\"value\"", Storage="_value", CanBeNull=false, DbType="TEXT NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public string value
		{
			get
			{
				return this._value;
			}
			set
			{
				if ((this._value != value))
				{
					this.SendPropertyChanging("value");
					this._value = value;
					this.SendPropertyChanged("value");
				}
			}
		}
		
		/// <summary>
		/// Moves this parameter between actions. For example, going from action A with id 5 to
		/// action B with id 9 removes it from A.actionparams, stores B in the reference, sets
		/// _actionid to 9 and adds it to B.actionparams. Assigning null sets _actionid to 0, and
		/// DeleteOnNull then marks the row for deletion on submit rather than saving an orphan.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="action_actionparam", Storage="_action", ThisKey="actionid", OtherKey="id", DeleteOnNull=true, IsForeignKey=true)]
		public action action
		{
			get
			{
				return this._action.Entity;
			}
			set
			{
				action previousValue = this._action.Entity;
				// The second test lets the assignment run even when the value equals the current
				// entity, provided the reference has not yet been loaded or assigned, so the
				// reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._action.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("action");
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is touched,
						// so a callback from that collection back into this setter finds no
						// previous value and does not loop.
						this._action.Entity = null;
						previousValue.actionparams.Remove(this);
					}
					this._action.Entity = value;
					if ((value != null))
					{
						// The key field is written directly rather than through the actionid
						// property, which would throw now that the reference is assigned.
						this._actionid = value.id;
						value.actionparams.Add(this);
					}
					else
					{
						this._actionid = default(long);
					}
					this.SendPropertyChanged("action");
				}
			}
		}
		
		/// <summary>
		/// Raised with a property name before a column or association changes; PropertyChanged
		/// follows after the new value is stored.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Reuses the single static empty-name args object, so this overload allocates nothing per
		/// call; an empty name conventionally means the whole object is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
                this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The null test skips the call when no handler is subscribed. It reads the event field
		/// twice, so handlers are not expected to unsubscribe from another thread in between.
		/// </summary>
		protected virtual void SendPropertyChanging(String propertyName)
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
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
        /// Created once per class and shared by every instance, which is possible because the args
        /// object has no per-instance data.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
	
	/// <summary>
	/// One row of public.buttons, with three optional links to an email list, an audio sequence and
	/// a trigger. None of these associations has DeleteOnNull, so clearing one only nulls its key
	/// column and the button remains.
	/// </summary>
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.buttons")]
	public class button : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		private long _id;
		
		private string _caption;
		
		private string _description;
		
		/// <summary>
		/// Nullable because the INT8 column allows null; null means the button has no audio
		/// sequence.
		/// </summary>
		private System.Nullable<long> _audiosequenceid;
		
		private string _category;
		
		private int _kind;
		
		private int _iconindex;
		
		private int _ordering;
		
		private bool _confirm;
		
		private bool _alwaysallzones;
		
		private System.Nullable<long> _emaillistid;
		
		private System.Nullable<long> _triggerid;
		
		/// <summary>
		/// Each optional parent has its own EntityRef, and each one guards only its own key
		/// property.
		/// </summary>
		private EntityRef<emaillist> _emaillist;
		
		private EntityRef<audiosequence> _audiosequence;
		
		private EntityRef<trigger> _trigger;

		public button()
		{
            this._emaillist = default(EntityRef<emaillist>);
            this._audiosequence = default(EntityRef<audiosequence>);
            this._trigger = default(EntityRef<trigger>);
		}

		/// <summary>
		/// Same BIGSERIAL pattern as the other entities: 0 until inserted, then the
		/// database-assigned value.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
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
		/// NOT NULL in the database, but the setter accepts null; a null caption is rejected only
		/// when the row is saved.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_caption", CanBeNull=false, DbType="VARCHAR(50) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public string caption
		{
			get
			{
				return this._caption;
			}
			set
			{
				if ((this._caption != value))
				{
					this.SendPropertyChanging("caption");
					this._caption = value;
					this.SendPropertyChanged("caption");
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_audiosequenceid", DbType="INT8", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> audiosequenceid
		{
			get
			{
				return this._audiosequenceid;
			}
			set
			{
				// This is a lifted nullable comparison: null against null counts as equal and
				// raises nothing, while null against 7, or 7 against 8, counts as a change.
				if ((this._audiosequenceid != value))
				{
                    if (this._audiosequence.HasLoadedOrAssignedValue)
                    {
                        throw new Devart.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					this.SendPropertyChanging("audiosequenceid");
					this._audiosequenceid = value;
					this.SendPropertyChanged("audiosequenceid");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_category", CanBeNull=false, DbType="VARCHAR(50) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public string category
		{
			get
			{
				return this._category;
			}
			set
			{
				if ((this._category != value))
				{
					this.SendPropertyChanging("category");
					this._category = value;
					this.SendPropertyChanged("category");
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain INT4; the setter applies no range check, so any int reaches the
		/// database.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_kind", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int kind
		{
			get
			{
				return this._kind;
			}
			set
			{
				if ((this._kind != value))
				{
					this.SendPropertyChanging("kind");
					this._kind = value;
					this.SendPropertyChanged("kind");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_iconindex", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int iconindex
		{
			get
			{
				return this._iconindex;
			}
			set
			{
				if ((this._iconindex != value))
				{
					this.SendPropertyChanging("iconindex");
					this._iconindex = value;
					this.SendPropertyChanged("iconindex");
				}
			}
		}
		
		/// <summary>
		/// Ordinary int column with no uniqueness enforced here; two buttons may hold the same
		/// ordering.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_ordering", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ordering
		{
			get
			{
				return this._ordering;
			}
			set
			{
				if ((this._ordering != value))
				{
					this.SendPropertyChanging("ordering");
					this._ordering = value;
					this.SendPropertyChanged("ordering");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_confirm", CanBeNull=false, DbType="BOOL NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool confirm
		{
			get
			{
				return this._confirm;
			}
			set
			{
				if ((this._confirm != value))
				{
					this.SendPropertyChanging("confirm");
					this._confirm = value;
					this.SendPropertyChanged("confirm");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_alwaysallzones", CanBeNull=false, DbType="BOOL NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool alwaysallzones
		{
			get
			{
				return this._alwaysallzones;
			}
			set
			{
				if ((this._alwaysallzones != value))
				{
					this.SendPropertyChanging("alwaysallzones");
					this._alwaysallzones = value;
					this.SendPropertyChanged("alwaysallzones");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_emaillistid", DbType="INT8", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> emaillistid
		{
			get
			{
				return this._emaillistid;
			}
			set
			{
				if ((this._emaillistid != value))
				{
                    // Throws even when the reference was assigned as null, because
                    // HasLoadedOrAssignedValue tracks assignment rather than whether the entity is
                    // non-null.
                    if (this._emaillist.HasLoadedOrAssignedValue)
                    {
                        throw new Devart.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					this.SendPropertyChanging("emaillistid");
					this._emaillistid = value;
					this.SendPropertyChanged("emaillistid");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_triggerid", DbType="INT8", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> triggerid
		{
			get
			{
				return this._triggerid;
			}
			set
			{
				if ((this._triggerid != value))
				{
                    if (this._trigger.HasLoadedOrAssignedValue)
                    {
                        throw new Devart.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					this.SendPropertyChanging("triggerid");
					this._triggerid = value;
					this.SendPropertyChanged("triggerid");
				}
			}
		}
		
		/// <summary>
		/// Without DeleteOnNull, setting emaillist to null simply stores null in emaillistid.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="emaillist_button", Storage="_emaillist", ThisKey="emaillistid", OtherKey="id", IsForeignKey=true)]
		public emaillist emaillist
		{
			get
			{
				return this._emaillist.Entity;
			}
			set
			{
				emaillist previousValue = this._emaillist.Entity;
				if (((previousValue != value) 
							|| (this._emaillist.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("emaillist");
					if ((previousValue != null))
					{
						this._emaillist.Entity = null;
						previousValue.buttons.Remove(this);
					}
					this._emaillist.Entity = value;
					if ((value != null))
					{
						this._emaillistid = value.id;
						value.buttons.Add(this);
					}
					else
					{
						// default(Nullable<long>) is null, so the key column is written as SQL
						// NULL, unlike the 0 used for the non-nullable keys elsewhere in this
						// file.
						this._emaillistid = default(Nullable<long>);
					}
					this.SendPropertyChanged("emaillist");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="audiosequence_button", Storage="_audiosequence", ThisKey="audiosequenceid", OtherKey="id", IsForeignKey=true)]
		public audiosequence audiosequence
		{
			get
			{
				return this._audiosequence.Entity;
			}
			set
			{
				audiosequence previousValue = this._audiosequence.Entity;
				if (((previousValue != value) 
							|| (this._audiosequence.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("audiosequence");
					if ((previousValue != null))
					{
						this._audiosequence.Entity = null;
						previousValue.buttons.Remove(this);
					}
					this._audiosequence.Entity = value;
					if ((value != null))
					{
						this._audiosequenceid = value.id;
						// The button joins the new audio sequence's buttons collection only after
						// the key is copied, so the collection sees the button already carrying
						// the new id.
						value.buttons.Add(this);
					}
					else
					{
						this._audiosequenceid = default(Nullable<long>);
					}
					this.SendPropertyChanged("audiosequence");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="trigger_button", Storage="_trigger", ThisKey="triggerid", OtherKey="id", IsForeignKey=true)]
		public trigger trigger
		{
			get
			{
				return this._trigger.Entity;
			}
			set
			{
				trigger previousValue = this._trigger.Entity;
				if (((previousValue != value) 
							|| (this._trigger.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("trigger");
					if ((previousValue != null))
					{
						this._trigger.Entity = null;
						previousValue.buttons.Remove(this);
					}
					this._trigger.Entity = value;
					if ((value != null))
					{
						this._triggerid = value.id;
						// Same bookkeeping as the other two associations, performed through the
						// trigger's buttons collection.
						value.buttons.Add(this);
					}
					else
					{
						this._triggerid = default(Nullable<long>);
					}
					this.SendPropertyChanged("trigger");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
                this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(String propertyName)
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
	
	/// <summary>
	/// One row of public.audiosequencesteps, owned by an audio sequence through seqid. Because that
	/// association has DeleteOnNull, detaching a step from its sequence marks the step for
	/// deletion.
	/// </summary>
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.audiosequencesteps")]
	public class audiosequencestep : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		private long _id;
		
		private long _seqid;
		
		private int _kind;
		
		private string _filename;
		
		private int _duration;
		
		private int _stepnumber;
		
		private EntityRef<audiosequence> _audiosequence;

		public audiosequencestep()
		{
            this._audiosequence = default(EntityRef<audiosequence>);
		}

		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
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
		/// Guarded in the same way as the other key setters: once the audiosequence reference is
		/// set, seqid can only change through that property.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_seqid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long seqid
		{
			get
			{
				return this._seqid;
			}
			set
			{
				if ((this._seqid != value))
				{
                    if (this._audiosequence.HasLoadedOrAssignedValue)
                    {
                        throw new Devart.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					this.SendPropertyChanging("seqid");
					this._seqid = value;
					this.SendPropertyChanged("seqid");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_kind", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int kind
		{
			get
			{
				return this._kind;
			}
			set
			{
				if ((this._kind != value))
				{
					this.SendPropertyChanging("kind");
					this._kind = value;
					this.SendPropertyChanged("kind");
				}
			}
		}
		
		/// <summary>
		/// Nullable VARCHAR(1024); the setter does not check length, so an overlong value fails
		/// only when the database rejects it.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_filename", DbType="VARCHAR(1024)", UpdateCheck=UpdateCheck.Never)]
		public string filename
		{
			get
			{
				return this._filename;
			}
			set
			{
				if ((this._filename != value))
				{
					this.SendPropertyChanging("filename");
					this._filename = value;
					this.SendPropertyChanged("filename");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_duration", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int duration
		{
			get
			{
				return this._duration;
			}
			set
			{
				if ((this._duration != value))
				{
					this.SendPropertyChanging("duration");
					this._duration = value;
					this.SendPropertyChanged("duration");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_stepnumber", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int stepnumber
		{
			get
			{
				return this._stepnumber;
			}
			set
			{
				if ((this._stepnumber != value))
				{
					this.SendPropertyChanging("stepnumber");
					this._stepnumber = value;
					this.SendPropertyChanged("stepnumber");
				}
			}
		}
		
		/// <summary>
		/// ThisKey is seqid rather than a name derived from the parent, so the step's key column
		/// and its association have different names.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="audiosequence_audiosequencestep", Storage="_audiosequence", ThisKey="seqid", OtherKey="id", DeleteOnNull=true, IsForeignKey=true)]
		public audiosequence audiosequence
		{
			get
			{
				return this._audiosequence.Entity;
			}
			set
			{
				audiosequence previousValue = this._audiosequence.Entity;
				if (((previousValue != value) 
							|| (this._audiosequence.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("audiosequence");
					if ((previousValue != null))
					{
						this._audiosequence.Entity = null;
						previousValue.audiosequencesteps.Remove(this);
					}
					this._audiosequence.Entity = value;
					if ((value != null))
					{
						// For example, moving a step to a sequence whose id is 12 sets _seqid to
						// 12 without going through the seqid setter, which would throw at this
						// point.
						this._seqid = value.id;
						value.audiosequencesteps.Add(this);
					}
					else
					{
						// A cleared step carries seqid 0 until DeleteOnNull removes it on submit.
						this._seqid = default(long);
					}
					this.SendPropertyChanged("audiosequence");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
                this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(String propertyName)
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}

	/// <summary>
	/// One row of public.eventzonelinks, joining one scheduletemplateevent to one zone. Both
	/// associations carry DeleteOnNull, so clearing either side marks the link row for deletion.
	/// </summary>
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.eventzonelinks")]
	public class eventzonelink : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		private long _id;
		
		private long _eventid;
		
		private long _zoneid;
		
		/// <summary>
		/// Two independent parent references; each key setter checks only the reference that
		/// belongs to its own key.
		/// </summary>
		private EntityRef<scheduletemplateevent> _scheduletemplateevent;
		
		private EntityRef<zone> _zone;

		public eventzonelink()
		{
            this._scheduletemplateevent = default(EntityRef<scheduletemplateevent>);
            this._zone = default(EntityRef<zone>);
		}

		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, CanBeNull=false, DbType="BIGSERIAL NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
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
		/// The property is named eventid, but it holds the key of a scheduletemplateevent row, as
		/// the association's ThisKey shows.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_eventid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long eventid
		{
			get
			{
				return this._eventid;
			}
			set
			{
				if ((this._eventid != value))
				{
                    if (this._scheduletemplateevent.HasLoadedOrAssignedValue)
                    {
                        throw new Devart.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					this.SendPropertyChanging("eventid");
					this._eventid = value;
					this.SendPropertyChanged("eventid");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_zoneid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
                    if (this._zone.HasLoadedOrAssignedValue)
                    {
                        throw new Devart.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					this.SendPropertyChanging("zoneid");
					this._zoneid = value;
					this.SendPropertyChanged("zoneid");
				}
			}
		}
		
		/// <summary>
		/// Moving a link to another event takes it out of the old event's eventzonelinks
		/// collection, copies the new event's id into _eventid and adds it to the new event's
		/// collection; the zone side is left unchanged.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="scheduletemplateevent_eventzonelink", Storage="_scheduletemplateevent", ThisKey="eventid", OtherKey="id", DeleteOnNull=true, IsForeignKey=true)]
		public scheduletemplateevent scheduletemplateevent
		{
			get
			{
				return this._scheduletemplateevent.Entity;
			}
			set
			{
				scheduletemplateevent previousValue = this._scheduletemplateevent.Entity;
				if (((previousValue != value) 
							|| (this._scheduletemplateevent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("scheduletemplateevent");
					if ((previousValue != null))
					{
						this._scheduletemplateevent.Entity = null;
						previousValue.eventzonelinks.Remove(this);
					}
					this._scheduletemplateevent.Entity = value;
					if ((value != null))
					{
						this._eventid = value.id;
						value.eventzonelinks.Add(this);
					}
					else
					{
						this._eventid = default(long);
					}
					this.SendPropertyChanged("scheduletemplateevent");
				}
			}
		}
		
		/// <summary>
		/// Mirrors the event association: the same link object is listed in both its event's and
		/// its zone's eventzonelinks collections.
		/// </summary>
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="zone_eventzonelink", Storage="_zone", ThisKey="zoneid", OtherKey="id", DeleteOnNull=true, IsForeignKey=true)]
		public zone zone
		{
			get
			{
				return this._zone.Entity;
			}
			set
			{
				zone previousValue = this._zone.Entity;
				if (((previousValue != value) 
							|| (this._zone.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("zone");
					if ((previousValue != null))
					{
						this._zone.Entity = null;
						previousValue.eventzonelinks.Remove(this);
					}
					this._zone.Entity = value;
					if ((value != null))
					{
						this._zoneid = value.id;
						value.eventzonelinks.Add(this);
					}
					else
					{
						// Clearing the zone sets zoneid to 0; since INT8 NOT NULL allows 0, it is
						// DeleteOnNull that stops the link from being saved with that key.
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
			if ((this.PropertyChanging != null))
			{
                this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanging(String propertyName)
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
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
        /// Each entity class keeps its own static instance, because static fields are not shared
        /// between classes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
#pragma warning restore 1591
}
