/*
 * Writes log entries as rows in a PostgreSQL table through the Devart provider. The constructor
 * opens a connection and prepares one parameterised INSERT. writeLog then fills that command's
 * five parameters under a lock and executes it. A null connection marks the logger as inactive. It
 * is set when the table name fails the identifier check or when opening or preparing throws, and
 * from then on writeLog does nothing. The format overload builds the text with string.Format and
 * passes it to the plain overload.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading ; // For thread id diagnostics

using Devart.Data.PostgreSql ;

using System.Data;
using System.Data.Common;

namespace Solmevo.Utility
{
    internal class DBLogger : LoggerBase
    {
        private DbConnection connection;
        private DbCommand writeCmd;

        private object threadLock = new object(); // lock to enforce synchronisation of the logging
        private string source = "";

        public DBLogger(string sourceName, string connectionString, string tableName)
        {
            source = sourceName;

            // This runs outside the try, so a provider that cannot be resolved makes the
            // constructor throw to its caller.
            DbProviderFactory f = DbProviderFactories.GetFactory("Devart.Data.PostgreSql");
            connection = f.CreateConnection();
            connection.ConnectionString = connectionString;

            // the table name is pasted into the statement, so only accept a plain (optionally schema qualified) identifier
            if (!isSafeTableName(tableName))
            {
                // A null connection is the signal writeLog checks, so a rejected table name gives
                // a logger that silently drops every entry.
                connection = null;
                return;
            }

            try
            {
                connection.Open();
            
                writeCmd = connection.CreateCommand();
                writeCmd.CommandType = CommandType.Text;
                // The table name is concatenated rather than bound, which is why it is checked
                // first. The five parameters are created once here and reused by every write.
                writeCmd.CommandText = "INSERT INTO " + tableName + " (date, source, \"threadid\", \"logtype\", message) VALUES (@date, @source, @threadid, @logtype, @message)";
                DbParameter logParam = writeCmd.CreateParameter();
                logParam.ParameterName = "@date";
                writeCmd.Parameters.Add(logParam);
                logParam = writeCmd.CreateParameter();
                logParam.ParameterName = "@source";
                writeCmd.Parameters.Add(logParam);
                logParam = writeCmd.CreateParameter();
                logParam.ParameterName = "@threadid";
                writeCmd.Parameters.Add(logParam);
                logParam = writeCmd.CreateParameter();
                logParam.ParameterName = "@logtype";
                writeCmd.Parameters.Add(logParam);
                logParam = writeCmd.CreateParameter();
                logParam.ParameterName = "@message";
                writeCmd.Parameters.Add(logParam);
            }
            catch
            {
                // Any failure while opening or preparing leaves the logger inactive instead of
                // throwing from the constructor.
                connection = null;
            }
        }

        /// <summary>
        /// Accepts one name or a schema-qualified pair. Each part is either an unquoted identifier
        /// (a letter or underscore, then letters, digits, underscores or $) or double-quoted text
        /// with no quote inside. For example, public.logs and "My Logs" pass, while "logs; x" fails
        /// on the semicolon. Null and the empty string both fail.
        /// </summary>
        private static bool isSafeTableName(string tableName)
        {
            if (tableName == null)
                return false;

            const string part = "(?:[A-Za-z_][A-Za-z0-9_$]*|\"[^\"]+\")";
            return Regex.IsMatch(tableName, "^" + part + "(?:\\." + part + ")?$");
        }
        
        public void Dispose()
        {
            if (connection != null)
            {
                // The connection is nulled afterwards so later writeLog calls skip the insert.
                PgSqlConnection.ClearPool(connection as PgSqlConnection);
                connection = null;
            }
            
        }
        ~DBLogger()
        {
        }

        public void writeLog(string type, string log, object[] data)
        {
            string fulltxt;
            // string.Format throws when a placeholder index exceeds the data array, and this
            // happens before the lock and try, so that exception reaches the caller.
            fulltxt = string.Format(log, data); // this should replace the unkown {n} items in the text, see http://msdn.microsoft.com/en-us/library/txafckwd.aspx
            writeLog(type, fulltxt);
        }

        public void writeLog(string type, string log)
        {
            if (connection != null)
            {
                // The lock is needed because every call shares writeCmd and its parameters.
                // Without it, two threads could overwrite each other's values between assignment
                // and ExecuteNonQuery.
                lock (threadLock)
                {
                    try
                    {
                        writeCmd.Parameters["@date"].Value = DateTime.Now;
                        writeCmd.Parameters["@source"].Value = source;
                        writeCmd.Parameters["@threadid"].Value = Thread.CurrentThread.ManagedThreadId.ToString();
                        writeCmd.Parameters["@logtype"].Value = type;
                        writeCmd.Parameters["@message"].Value = log;
                        // A failed insert loses only this entry, and the logger stays active for
                        // the next call.
                        writeCmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        // dont want to die on an exception here .....
                    }
                }

            }

        }
    }
}
