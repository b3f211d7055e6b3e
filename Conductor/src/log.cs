/*
 * Maps one row of the logs table to an object for the LINQ data context. Each column is a property
 * over a private field whose setter raises PropertyChanging, stores the value and then raises
 * PropertyChanged, so a context tracking the object can record the change. Assigning the value the
 * field already holds raises neither event. The class has no links to other tables.
 */
namespace Conductor
{
    using Devart.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// One diagnostic log line. Rows are written and read with plain SQL (DBLogger, DiagView);
    /// read is false until the line is marked as read.
    /// </summary>
    [Table(Name="public.logs")]
    public class log : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Each Storage name in a Column attribute points at one of these fields; the mapping reads
        /// and writes the field directly, so loading a row raises no change events.
        /// </summary>
        private long _id;
        private DateTime _date;
        private string _source;
        private string _threadid;
        private string _logtype;
        private string _message;
        private bool _read;

        /// <summary>
        /// Database-generated key: a new object holds 0 here until AutoSync.OnInsert copies the
        /// BIGSERIAL value back after the insert.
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
        /// The column name is given in double quotes so the SQL uses it as a quoted identifier.
        /// UpdateCheck.Never, here and on every other non-key column, keeps the column out of the
        /// optimistic concurrency check when an update is sent.
        /// </summary>
        [Column(Storage="_date", Name="\"date\"", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="TIMESTAMP NOT NULL")]
        public DateTime date
        {
            get
            {
                return this._date;
            }
            set
            {
                if (this._date != value)
                {
                    this.SendPropertyChanging("date");
                    this._date = value;
                    this.SendPropertyChanged("date");
                }
            }
        }

        [Column(Storage="_source", UpdateCheck=UpdateCheck.Never, DbType="VARCHAR(255)")]
        public string source
        {
            get
            {
                return this._source;
            }
            set
            {
                if (this._source != value)
                {
                    this.SendPropertyChanging("source");
                    this._source = value;
                    this.SendPropertyChanged("source");
                }
            }
        }

        [Column(Storage="_threadid", UpdateCheck=UpdateCheck.Never, DbType="VARCHAR(32)")]
        public string threadid
        {
            get
            {
                return this._threadid;
            }
            set
            {
                if (this._threadid != value)
                {
                    this.SendPropertyChanging("threadid");
                    this._threadid = value;
                    this.SendPropertyChanged("threadid");
                }
            }
        }

        /// <summary>
        /// Required and at most 8 characters in the table; the setter itself checks neither.
        /// </summary>
        [Column(Storage="_logtype", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="VARCHAR(8) NOT NULL")]
        public string logtype
        {
            get
            {
                return this._logtype;
            }
            set
            {
                if (this._logtype != value)
                {
                    this.SendPropertyChanging("logtype");
                    this._logtype = value;
                    this.SendPropertyChanged("logtype");
                }
            }
        }

        [Column(Storage="_message", UpdateCheck=UpdateCheck.Never, DbType="TEXT")]
        public string message
        {
            get
            {
                return this._message;
            }
            set
            {
                if (this._message != value)
                {
                    this.SendPropertyChanging("message");
                    this._message = value;
                    this.SendPropertyChanged("message");
                }
            }
        }

        /// <summary>
        /// Quoted like date; NOT NULL, so the flag in the table is either true or false.
        /// </summary>
        [Column(Storage="_read", Name="\"read\"", UpdateCheck=UpdateCheck.Never, CanBeNull=false, DbType="BOOL NOT NULL")]
        public bool read
        {
            get
            {
                return this._read;
            }
            set
            {
                if (this._read != value)
                {
                    this.SendPropertyChanging("read");
                    this._read = value;
                    this.SendPropertyChanged("read");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// The handler is copied to a local before the null check, so a subscriber removed by
        /// another thread in between cannot turn the call into a null call.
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
        /// Raised before the field is written, so a listener can still read the old value.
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
