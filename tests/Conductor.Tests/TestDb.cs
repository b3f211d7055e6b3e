using System;
using System.IO;
using Devart.Data.PostgreSql;

namespace Conductor.Tests
{
    /// <summary>
    /// (Re)creates the database "conductor" from 002_Conductor/db/schema.sql once per run, on the
    /// tests' own PostgreSQL cluster (port CONDUCTOR_TEST_PORT, default 5433; test.sh starts it).
    /// </summary>
    static class TestDb
    {
        public static readonly string ConnectionString = create();

        // Built as DB.connectionString builds it from AppOptions.currentServer.
        static string build(string database)
        {
            PgSqlConnectionStringBuilder s = new PgSqlConnectionStringBuilder();
            s.Host = "127.0.0.1";
            s.Database = database;
            s.Port = int.Parse(Environment.GetEnvironmentVariable("CONDUCTOR_TEST_PORT") ?? "5433");
            s.UserId = "conductor";
            s.Password = "conductor";
            s.ConnectionTimeout = 10;
            s.DefaultCommandTimeout = 10;
            return s.ConnectionString;
        }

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
            string name = "conductor";
            exec(build("postgres"), "DROP DATABASE IF EXISTS \"" + name + "\" WITH (FORCE)");
            exec(build("postgres"), "CREATE DATABASE \"" + name + "\"");
            exec(build(name), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            return build(name);
        }
    }
}
