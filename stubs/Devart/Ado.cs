// Stands in for Devart dotConnect for PostgreSQL (ADO.NET part): thin wrappers over Npgsql 4.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Common
{
    public class DbProviderException : DbException
    {
        public DbProviderException(string message, Exception inner) : base(message, inner) { }
    }

    // Never thrown here: Single() throws InvalidOperationException.
    public class QueryRecordCountException : InvalidOperationException { }
}

namespace Devart.Data.PostgreSql
{
    public class PgSqlException : Devart.Common.DbProviderException
    {
        public PgSqlException(string message, Exception inner) : base(message, inner) { }

        // Runs an Npgsql call and turns what Npgsql throws into a PgSqlException.
        internal static T wrap<T>(Func<T> f)
        {
            try {
                return f();
            } catch (Exception e) when (e is NpgsqlException || e is System.Net.Sockets.SocketException || e is TimeoutException) {
                throw new PgSqlException(e.Message, e);
            }
        }
    }

    public class PgSqlConnectionStringBuilder
    {
        private readonly NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder();

        public string Host { get { return b.Host; } set { b.Host = value; } }
        public int Port { get { return b.Port; } set { b.Port = value; } }
        public string Database { get { return b.Database; } set { b.Database = value; } }
        public string UserId { get { return b.Username; } set { b.Username = value; } }
        public string Password { get { return b.Password; } set { b.Password = value; } }
        public int ConnectionTimeout { get { return b.Timeout; } set { b.Timeout = value; } }
        public int DefaultCommandTimeout { get { return b.CommandTimeout; } set { b.CommandTimeout = value; } }
        public string ConnectionString { get { return b.ConnectionString; } set { b.ConnectionString = value; } }
    }

    public class PgSqlConnection : DbConnection
    {
        internal readonly NpgsqlConnection inner = new NpgsqlConnection();
        private string connectionString = "";

        public PgSqlConnection() { }
        public PgSqlConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString {
            get { return connectionString; }
            set {
                connectionString = value ?? "";
                // DateTime.MinValue ("never") is stored as -infinity; 0001-01-01 reads back as MinValue too.
                NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder(connectionString);
                b.ConvertInfinityDateTime = true;
                inner.ConnectionString = b.ConnectionString;
            }
        }

        /// <summary>
        /// ConnectionTimeout is not overridden, so it gives the DbConnection default of 15 whatever
        /// the connection string sets.
        /// </summary>
        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return inner.DataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }
        public override void ChangeDatabase(string databaseName) { inner.ChangeDatabase(databaseName); }
        public override void Close() { inner.Close(); }
        public override void Open() { PgSqlException.wrap(() => { inner.Open(); return 0; }); }
        protected override DbProviderFactory DbProviderFactory { get { return PgSqlProviderFactory.Instance; } }
        /// <summary>
        /// This returns an NpgsqlTransaction, not a PgSqlTransaction as dotConnect does.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return inner.BeginTransaction(isolationLevel); }
        public new PgSqlCommand CreateCommand() { return new PgSqlCommand { Connection = this }; }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }

        public static void ClearPool(PgSqlConnection connection)
        {
            if (connection != null)
                NpgsqlConnection.ClearPool(connection.inner);
        }
    }

    public class PgSqlCommand : DbCommand
    {
        internal readonly NpgsqlCommand inner = new NpgsqlCommand();
        private PgSqlConnection connection;

        public PgSqlCommand() { }
        public PgSqlCommand(string commandText, PgSqlConnection connection) { CommandText = commandText; Connection = connection; }

        public override string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        public override bool DesignTimeVisible { get { return false; } set { } }
        public new PgSqlConnection Connection { get { return connection; } set { connection = value; inner.Connection = value == null ? null : value.inner; } }
        protected override DbConnection DbConnection { get { return connection; } set { Connection = (PgSqlConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (NpgsqlTransaction)value; } }
        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Errors from Prepare and Cancel are not wrapped and reach callers as NpgsqlException,
        /// where dotConnect throws PgSqlException.
        /// </summary>
        public override void Prepare() { inner.Prepare(); }
        /// <summary>
        /// This returns an NpgsqlParameter, not a PgSqlParameter as dotConnect does.
        /// </summary>
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        public override int ExecuteNonQuery() { return PgSqlException.wrap(() => inner.ExecuteNonQuery()); }
        public override object ExecuteScalar() { return PgSqlException.wrap(() => inner.ExecuteScalar()); }
        public new PgSqlDataReader ExecuteReader() { return (PgSqlDataReader)ExecuteDbDataReader(CommandBehavior.Default); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new PgSqlDataReader(PgSqlException.wrap(() => inner.ExecuteReader(behavior)));
        }
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
    }

    public class PgSqlDataReader : DbDataReader
    {
        private readonly NpgsqlDataReader r;
        internal PgSqlDataReader(NpgsqlDataReader reader) { r = reader; }

        public override object this[int ordinal] { get { return r[ordinal]; } }
        public override object this[string name] { get { return r[name]; } }
        public override int Depth { get { return r.Depth; } }
        public override int FieldCount { get { return r.FieldCount; } }
        public override bool HasRows { get { return r.HasRows; } }
        public override bool IsClosed { get { return r.IsClosed; } }
        public override int RecordsAffected { get { return r.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return r.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return r.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return r.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return r.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return r.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return r.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return r.GetDouble(ordinal); }
        public override Type GetFieldType(int ordinal) { return r.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return r.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return r.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return r.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return r.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return r.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return r.GetName(ordinal); }
        public override int GetOrdinal(string name) { return r.GetOrdinal(name); }
        public override string GetString(int ordinal) { return r.GetString(ordinal); }
        public override object GetValue(int ordinal) { return r.GetValue(ordinal); }
        public override int GetValues(object[] values) { return r.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return r.IsDBNull(ordinal); }
        public override bool NextResult() { return r.NextResult(); }
        public override bool Read() { return r.Read(); }
        public override DataTable GetSchemaTable() { return r.GetSchemaTable(); }
        public override System.Collections.IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override void Close() { r.Close(); }
        protected override void Dispose(bool disposing) { if (disposing) r.Dispose(); base.Dispose(disposing); }
    }

    public class PgSqlDataAdapter : DbDataAdapter
    {
        public new PgSqlCommand SelectCommand { get { return (PgSqlCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
    }

    public class PgSqlDataSourceEnumerator
    {
        public static PgSqlDataSourceEnumerator Instance { get; } = new PgSqlDataSourceEnumerator();

        // Server discovery is not available on Npgsql: the list is always empty.
        public DataTable GetDataSources()
        {
            DataTable t = new DataTable("DataSources");
            t.Columns.Add("ServerName", typeof(string));
            t.Columns.Add("InstanceName", typeof(string));
            return t;
        }
    }

    // Registered in the application configuration under the invariant name "Devart.Data.PostgreSql".
    public sealed class PgSqlProviderFactory : DbProviderFactory
    {
        /// <summary>
        /// Only CreateConnection is overridden, so CreateCommand, CreateParameter and the rest give
        /// null from the DbProviderFactory base, where dotConnect returns its own objects.
        /// </summary>
        public static readonly PgSqlProviderFactory Instance = new PgSqlProviderFactory();
        public override DbConnection CreateConnection() { return new PgSqlConnection(); }
    }
}

namespace Devart.Data.PostgreSql.Linq.Provider
{
    // Named only in the [Provider] attribute of the data context.
    public class PgSqlDataProvider { }
}
