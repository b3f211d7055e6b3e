/*
 * Defines a typed DataSet with a single Logs table and an adapter that fills it from the
 * PostgreSQL logs table through a Devart data adapter. The adapter's constructor creates the
 * connection without a connection string and binds the select command to it, so the connection
 * must be set up before Fill runs. Fill empties the table first unless ClearBeforeFill is false,
 * then adds what the query returns. TableAdapterManager only holds three settings and has no
 * methods.
 */
namespace Conductor
{
    using System;
    using System.Data;

    /// <summary>
    /// The typed DataSet behind the diagnostics grid: one table "Logs" with the columns DiagView
    /// selects from the logs table.
    /// </summary>
    public class LoggingDataSet : DataSet
    {
        public LoggingDataSet()
        {
            this.Logs = new LogsDataTable();
            this.Tables.Add(this.Logs);
        }

        public LogsDataTable Logs { get; private set; }

        public class LogsDataTable : DataTable
        {
            public LogsDataTable() : base("Logs")
            {
                // The id column is added and made the primary key in one step. With the key set, a
                // fill that does not clear the table first updates rows whose id is already
                // present instead of adding a second copy.
                this.PrimaryKey = new DataColumn[] { this.Columns.Add("id", typeof(long)) };
                this.Columns.Add("logtype", typeof(string));
                this.Columns.Add("date", typeof(DateTime));
                this.Columns.Add("source", typeof(string));
                this.Columns.Add("threadid", typeof(string));
                this.Columns.Add("message", typeof(string));
                this.Columns.Add("read", typeof(bool));
            }
        }
    }
}

namespace Conductor.LoggingDataSetTableAdapters
{
    using Devart.Data.PostgreSql;
    using System.ComponentModel;
    using System.Data;

    /// <summary>
    /// Fills LoggingDataSet.Logs with Adapter.SelectCommand, whose text DiagView replaces to
    /// change the row limit and the read filter. The default matches the view's initial settings.
    /// </summary>
    public class LogsTableAdapter : Component
    {
        public LogsTableAdapter()
        {
            this.Connection = new PgSqlConnection();
            this.Adapter = new PgSqlDataAdapter();
            // Unread rows only, newest first, at most 500. The selected column names must match
            // the columns of LogsDataTable, because the adapter maps result columns to table
            // columns by name.
            this.Adapter.SelectCommand = new PgSqlCommand("SELECT id, logtype, date, source, threadid, message, read FROM logs WHERE read <> true ORDER BY date DESC LIMIT 500", this.Connection);
        }

        public bool ClearBeforeFill { get; set; } = true;

        public PgSqlConnection Connection { get; private set; }

        public PgSqlDataAdapter Adapter { get; private set; }

        /// <summary>
        /// Returns the count the data adapter reports for rows added or refreshed.
        /// </summary>
        public virtual int Fill(LoggingDataSet.LogsDataTable dataTable)
        {
            if (this.ClearBeforeFill)
            {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }
    }

    public class TableAdapterManager : Component
    {
        public enum UpdateOrderOption
        {
            InsertUpdateDelete = 0,
            UpdateInsertDelete = 1
        }

        public UpdateOrderOption UpdateOrder { get; set; }

        public bool BackupDataSetBeforeUpdate { get; set; }

        public IDbConnection Connection { get; set; }
    }
}
