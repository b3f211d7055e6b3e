namespace Conductor
{
    using Devart.Data.Linq;
    using Devart.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A named list of actions, run in the ordering of its links. Deleting a trigger deletes its
    /// links (CASCADE); buttons that use it must be changed first.
    /// </summary>
    [Table(Name="public.triggers")]
    public class trigger : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _id;
        private string _name;
        private string _description;
        private bool _enabled;
        private EntitySet<triggeractionlink> _triggeractionlinks;
        private EntitySet<button> _buttons;

        public trigger()
        {
            this._triggeractionlinks = new EntitySet<triggeractionlink>(new Action<triggeractionlink>(this.attach_triggeractionlinks), new Action<triggeractionlink>(this.detach_triggeractionlinks));
            this._buttons = new EntitySet<button>(new Action<button>(this.attach_buttons), new Action<button>(this.detach_buttons));
        }

        private void attach_triggeractionlinks(triggeractionlink entity)
        {
            this.SendPropertyChanging("triggeractionlinks");
            entity.trigger = this;
        }

        private void detach_triggeractionlinks(triggeractionlink entity)
        {
            this.SendPropertyChanging("triggeractionlinks");
            entity.trigger = null;
        }

        private void attach_buttons(button entity)
        {
            this.SendPropertyChanging("buttons");
            entity.trigger = this;
        }

        private void detach_buttons(button entity)
        {
            this.SendPropertyChanging("buttons");
            entity.trigger = null;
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

        [Column(Storage="_enabled", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool enabled
        {
            get
            {
                return this._enabled;
            }
            set
            {
                if (this._enabled != value)
                {
                    this.SendPropertyChanging("enabled");
                    this._enabled = value;
                    this.SendPropertyChanged("enabled");
                }
            }
        }

        [Association(Storage="_triggeractionlinks", Name="trigger_triggeractionlink", ThisKey="id", OtherKey="triggerid", DeleteRule="CASCADE")]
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

        [Association(Storage="_buttons", Name="trigger_button", ThisKey="id", OtherKey="triggerid", DeleteRule="NO ACTION")]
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
