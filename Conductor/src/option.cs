/*
 * Maps one row of the public options table as a name and value pair with a database-generated id
 * key. Each property setter compares the new value with the stored one and, only when they differ,
 * raises PropertyChanging, writes the field, then raises PropertyChanged, so listeners see the old
 * value during the first event and the new value during the second.
 */
namespace Conductor
{
    using Devart.Data.Linq.Mapping;
    using System.ComponentModel;

    [Table(Name="public.\"options\"")]
    public class option : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _id;
        private string _name;
        private string _value;
        /// <summary>
        /// Static and shared by every instance, so each nameless changing notification reuses one
        /// argument object with an empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Filled by the BIGSERIAL sequence; AutoSync.OnInsert copies the generated number back
        /// into this property after an insert, so a new object reads 0 until then.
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
        /// Left out of update concurrency checks; the 50-character limit exists only in the column
        /// type, and the setter accepts any string.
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
        /// Nullable because CanBeNull is not set false; != compares string contents, so assigning
        /// an equal string raises no events.
        /// </summary>
        [Column(Storage="_value", Name="\"value\"", UpdateCheck=UpdateCheck.Never, DbType="TEXT")]
        public string value
        {
            get
            {
                return this._value;
            }
            set
            {
                if (this._value != value)
                {
                    this.SendPropertyChanging("value");
                    this._value = value;
                    this.SendPropertyChanged("value");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        protected virtual void SendPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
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
