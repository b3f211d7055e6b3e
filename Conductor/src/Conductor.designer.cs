#pragma warning disable 1591

namespace Conductor
{
	using Devart.Data.Linq;
	using Devart.Data.PostgreSql.Linq;
	using System.ComponentModel;
	using System.Linq.Expressions;
	using System;

	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.actions")]
	public class action : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private string _name;
		
		private string _description;
		
		private int _kind;
		
		private EntitySet<actionparam> _actionparams;
		
		private EntitySet<triggeractionlink> _triggeractionlinks;
		
		private EntitySet<actiondestlink> _actiondestlinks;
		
		public action()
		{
			this._actionparams = new EntitySet<actionparam>(new Action<actionparam>(this.attach_actionparams), new Action<actionparam>(this.detach_actionparams));
			this._triggeractionlinks = new EntitySet<triggeractionlink>(new Action<triggeractionlink>(this.attach_triggeractionlinks), new Action<triggeractionlink>(this.detach_triggeractionlinks));
			this._actiondestlinks = new EntitySet<actiondestlink>(new Action<actiondestlink>(this.attach_actiondestlinks), new Action<actiondestlink>(this.detach_actiondestlinks));
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=global::Devart.Data.Linq.Mapping.AutoSync.Always, CanBeNull=false, 
					DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Name="\"name\"", Storage="_name", CanBeNull=false, 
					DbType="VARCHAR(255) NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VARCHAR(1024)", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_kind", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="action_actionparam", Storage="_actionparams", ThisKey="id", OtherKey="actionid", DeleteRule="CASCADE")]
		public EntitySet<actionparam> actionparams
		{
			get
			{
				return this._actionparams;
			}
			set
			{
				this._actionparams.Assign(value);
			}
		}
		
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="action_triggeractionlink", Storage="_triggeractionlinks", ThisKey="id", OtherKey="actionid", DeleteRule="NO ACTION")]
		public EntitySet<triggeractionlink> triggeractionlinks
		{
			get
			{
				return this._triggeractionlinks;
			}
			set
			{
				this._triggeractionlinks.Assign(value);
			}
		}
		
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="action_actiondestlink", Storage="_actiondestlinks", ThisKey="id", OtherKey="actionid", DeleteRule="CASCADE")]
		public EntitySet<actiondestlink> actiondestlinks
		{
			get
			{
				return this._actiondestlinks;
			}
			set
			{
				this._actiondestlinks.Assign(value);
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
		
		private void attach_actionparams(actionparam entity)
		{
			this.SendPropertyChanging("actionparams");
			entity.action = this;
		}
		
		private void detach_actionparams(actionparam entity)
		{
			this.SendPropertyChanging("actionparams");
			entity.action = null;
		}
		
		private void attach_triggeractionlinks(triggeractionlink entity)
		{
			this.SendPropertyChanging("triggeractionlinks");
			entity.action = this;
		}
		
		private void detach_triggeractionlinks(triggeractionlink entity)
		{
			this.SendPropertyChanging("triggeractionlinks");
			entity.action = null;
		}
		
		private void attach_actiondestlinks(actiondestlink entity)
		{
			this.SendPropertyChanging("actiondestlinks");
			entity.action = this;
		}
		
		private void detach_actiondestlinks(actiondestlink entity)
		{
			this.SendPropertyChanging("actiondestlinks");
			entity.action = null;
		}
	}
	
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.actiondestlinks")]
	public class actiondestlink : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private long _actionid;
		
		private int _destkind;
		
		private long _destid;
		
		private EntityRef<action> _action;
		
		public actiondestlink()
		{
			this._action = default(EntityRef<action>);
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=global::Devart.Data.Linq.Mapping.AutoSync.Always, CanBeNull=false, 
					DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_actionid", CanBeNull=false, 
					DbType="INT8 NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_destkind", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public int destkind
		{
			get
			{
				return this._destkind;
			}
			set
			{
				if ((this._destkind != value))
				{
					this.SendPropertyChanging("destkind");
					this._destkind = value;
					this.SendPropertyChanged("destkind");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_destid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public long destid
		{
			get
			{
				return this._destid;
			}
			set
			{
				if ((this._destid != value))
				{
					this.SendPropertyChanging("destid");
					this._destid = value;
					this.SendPropertyChanged("destid");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="action_actiondestlink", Storage="_action", ThisKey="actionid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
		public action action
		{
			get
			{
				return this._action.Entity;
			}
			set
			{
				action previousValue = this._action.Entity;
				if (((previousValue != value) 
							|| (this._action.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("action");
					if ((previousValue != null))
					{
						this._action.Entity = null;
						previousValue.actiondestlinks.Remove(this);
					}
					this._action.Entity = value;
					if ((value != null))
					{
						this._actionid = value.id;
						value.actiondestlinks.Add(this);
					}
					else
					{
						this._actionid = default(long);
					}
					this.SendPropertyChanged("action");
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
	}
	
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.attrs")]
	public class attr : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private string _attrname;
		
		private string _description;
		
		private int _colour;
		
		private EntitySet<attrlink> _attrlinks;
		
		public attr()
		{
			this._attrlinks = new EntitySet<attrlink>(new Action<attrlink>(this.attach_attrlinks), new Action<attrlink>(this.detach_attrlinks));
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=global::Devart.Data.Linq.Mapping.AutoSync.Always, CanBeNull=false, 
					DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_attrname", CanBeNull=false, DbType="VARCHAR(50) NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public string attrname
		{
			get
			{
				return this._attrname;
			}
			set
			{
				if ((this._attrname != value))
				{
					this.SendPropertyChanging("attrname");
					this._attrname = value;
					this.SendPropertyChanged("attrname");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VARCHAR(1024)", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_colour", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="attr_attrlink", Storage="_attrlinks", ThisKey="id", OtherKey="attrid", DeleteRule="NO ACTION")]
		public EntitySet<attrlink> attrlinks
		{
			get
			{
				return this._attrlinks;
			}
			set
			{
				this._attrlinks.Assign(value);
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
		
		private void attach_attrlinks(attrlink entity)
		{
			this.SendPropertyChanging("attrlinks");
			entity.attr = this;
		}
		
		private void detach_attrlinks(attrlink entity)
		{
			this.SendPropertyChanging("attrlinks");
			entity.attr = null;
		}
	}
	
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.devices")]
	public class device : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private string _devicename;
		
		private string _location;
		
		private string _description;
		
		private string _mac;
		
		private string _ipaddress;
		
		private bool _isintercom;
		
		private bool _ismaster;
		
		private int _itccontrolgpo = 2;
		
		private int _itccontrolport = 7262;
		
		private long _zonelinkid;
		
		private EntitySet<attrlink> _attrlinks;
		
		private EntitySet<zonelink> _zonelinks;
		
		public device()
		{
			this._attrlinks = new EntitySet<attrlink>(new Action<attrlink>(this.attach_attrlinks), new Action<attrlink>(this.detach_attrlinks));
			this._zonelinks = new EntitySet<zonelink>(new Action<zonelink>(this.attach_zonelinks), new Action<zonelink>(this.detach_zonelinks));
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=global::Devart.Data.Linq.Mapping.AutoSync.Always, CanBeNull=false, 
					DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_devicename", CanBeNull=false, DbType="VARCHAR(50) NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public string devicename
		{
			get
			{
				return this._devicename;
			}
			set
			{
				if ((this._devicename != value))
				{
					this.SendPropertyChanging("devicename");
					this._devicename = value;
					this.SendPropertyChanged("devicename");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Name="\"location\"", Storage="_location", DbType="VARCHAR(1024)", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public string location
		{
			get
			{
				return this._location;
			}
			set
			{
				if ((this._location != value))
				{
					this.SendPropertyChanging("location");
					this._location = value;
					this.SendPropertyChanged("location");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VARCHAR(1024)", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_mac", DbType="CHAR(12)", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public string mac
		{
			get
			{
				return this._mac;
			}
			set
			{
				if ((this._mac != value))
				{
					this.SendPropertyChanging("mac");
					this._mac = value;
					this.SendPropertyChanged("mac");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_ipaddress", DbType="VARCHAR(15)", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public string ipaddress
		{
			get
			{
				return this._ipaddress;
			}
			set
			{
				if ((this._ipaddress != value))
				{
					this.SendPropertyChanging("ipaddress");
					this._ipaddress = value;
					this.SendPropertyChanged("ipaddress");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_isintercom", CanBeNull=false, DbType="BOOL NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public bool isintercom
		{
			get
			{
				return this._isintercom;
			}
			set
			{
				if ((this._isintercom != value))
				{
					this.SendPropertyChanging("isintercom");
					this._isintercom = value;
					this.SendPropertyChanged("isintercom");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_ismaster", CanBeNull=false, DbType="BOOL NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public bool ismaster
		{
			get
			{
				return this._ismaster;
			}
			set
			{
				if ((this._ismaster != value))
				{
					this.SendPropertyChanging("ismaster");
					this._ismaster = value;
					this.SendPropertyChanged("ismaster");
				}
			}
		}

		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Name = "itc_control_gpo", Storage="_itccontrolgpo", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public int itccontrolgpo
		{
			get
			{
				return this._itccontrolgpo;
			}
			set
			{
				if ((this._itccontrolgpo != value))
				{
					this.SendPropertyChanging("itccontrolgpo");
					this._itccontrolgpo = value;
					this.SendPropertyChanged("itccontrolgpo");
				}
			}
		}

		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Name = "itc_control_port", Storage="_itccontrolport", CanBeNull=false, DbType="INT4 NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public int itccontrolport
		{
			get
			{
				return this._itccontrolport;
			}
			set
			{
				if ((this._itccontrolport != value))
				{
					this.SendPropertyChanging("itccontrolport");
					this._itccontrolport = value;
					this.SendPropertyChanged("itccontrolport");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_zonelinkid", CanBeNull=false, DbType="INT8 NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public long zonelinkid
		{
			get
			{
				return this._zonelinkid;
			}
			set
			{
				if ((this._zonelinkid != value))
				{
					this.SendPropertyChanging("zonelinkid");
					this._zonelinkid = value;
					this.SendPropertyChanged("zonelinkid");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="device_attrlink", Storage="_attrlinks", ThisKey="id", OtherKey="deviceid", DeleteRule="CASCADE")]
		public EntitySet<attrlink> attrlinks
		{
			get
			{
				return this._attrlinks;
			}
			set
			{
				this._attrlinks.Assign(value);
			}
		}
		
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="device_zonelink", Storage="_zonelinks", ThisKey="id", OtherKey="deviceid", DeleteRule="CASCADE")]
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
		
		private void attach_attrlinks(attrlink entity)
		{
			this.SendPropertyChanging("attrlinks");
			entity.device = this;
		}
		
		private void detach_attrlinks(attrlink entity)
		{
			this.SendPropertyChanging("attrlinks");
			entity.device = null;
		}
		
		private void attach_zonelinks(zonelink entity)
		{
			this.SendPropertyChanging("zonelinks");
			entity.device = this;
		}
		
		private void detach_zonelinks(zonelink entity)
		{
			this.SendPropertyChanging("zonelinks");
			entity.device = null;
		}
	}
	
	[global::Devart.Data.Linq.Mapping.TableAttribute(Name="public.favlinks")]
	public class favlink : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private long _favouriteid;
		
		private long _itemid;
		
		private EntityRef<favourite> _favourite;
		
		public favlink()
		{
			this._favourite = default(EntityRef<favourite>);
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=global::Devart.Data.Linq.Mapping.AutoSync.Always, CanBeNull=false, 
					DbType="BIGSERIAL NOT NULL", IsDbGenerated=true, IsPrimaryKey=true)]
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
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_favouriteid", CanBeNull=false, 
					DbType="INT8 NOT NULL", UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public long favouriteid
		{
			get
			{
				return this._favouriteid;
			}
			set
			{
				if ((this._favouriteid != value))
				{
					if (this._favourite.HasLoadedOrAssignedValue)
					{
						throw new Devart.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging("favouriteid");
					this._favouriteid = value;
					this.SendPropertyChanged("favouriteid");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.ColumnAttribute(Storage="_itemid", CanBeNull=false, DbType="INT8 NOT NULL", 
					UpdateCheck=global::Devart.Data.Linq.Mapping.UpdateCheck.Never)]
		public long itemid
		{
			get
			{
				return this._itemid;
			}
			set
			{
				if ((this._itemid != value))
				{
					this.SendPropertyChanging("itemid");
					this._itemid = value;
					this.SendPropertyChanged("itemid");
				}
			}
		}
		
		[global::Devart.Data.Linq.Mapping.AssociationAttribute(Name="favourite_favlink", Storage="_favourite", ThisKey="favouriteid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true)]
		public favourite favourite
		{
			get
			{
				return this._favourite.Entity;
			}
			set
			{
				favourite previousValue = this._favourite.Entity;
				if (((previousValue != value) 
							|| (this._favourite.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging("favourite");
					if ((previousValue != null))
					{
						this._favourite.Entity = null;
						previousValue.favlinks.Remove(this);
					}
					this._favourite.Entity = value;
					if ((value != null))
					{
						this._favouriteid = value.id;
						value.favlinks.Add(this);
					}
					else
					{
						this._favouriteid = default(long);
					}
					this.SendPropertyChanged("favourite");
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
	}
}
#pragma warning restore 1591
