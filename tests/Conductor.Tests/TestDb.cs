using System;
using System.IO;
using Devart.Data.PostgreSql;
using Xunit;

// The tests share one database, the program's static settings and its message boxes: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Conductor.Tests
{
    /// <summary>
    /// Points the program's own settings (AppOptions.currentServer, read by DB.connectionString) at the
    /// tests' PostgreSQL cluster (port CONDUCTOR_TEST_PORT, default 5433; test.sh starts it) and
    /// recreates the database "conductor" there from Conductor/db/schema.sql once per run.
    /// </summary>
    static class TestDb
    {
        public static readonly string ConnectionString = create();

        static void exec(string connectionString, string sql)
        {
            using (PgSqlConnection c = new PgSqlConnection(connectionString))
            {
                c.Open();
                PgSqlCommand cmd = c.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        static string create()
        {
            AppOptions.currentServer = new AppOptions.ServerInfo
            {
                name = "test", dbServerAddress = "127.0.0.1", dbServerLogin = "conductor", dbServerPassword = "conductor",
                dbServerPort = short.Parse(Environment.GetEnvironmentVariable("CONDUCTOR_TEST_PORT") ?? "5433"),
                conductorServerAddress = "127.0.0.1", conductorServerPort = 80
            };
            PgSqlConnectionStringBuilder admin = new PgSqlConnectionStringBuilder { ConnectionString = DB.connectionString };
            admin.Database = "postgres";
            exec(admin.ConnectionString, "DROP DATABASE IF EXISTS conductor WITH (FORCE)");
            exec(admin.ConnectionString, "CREATE DATABASE conductor");
            exec(DB.connectionString, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            DB.open();
            return DB.connectionString;
        }
    }
}
