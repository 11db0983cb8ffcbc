/*
 * One fixture instance is shared by every test class marked with the "site" collection, so xUnit
 * runs those classes one after another against a single server and database file. Each test's
 * constructor calls Clear to start from empty tables. Run and AddAlarm open a new connection per
 * call using SiteAccess.Connection. Dispose stops the server, drops pooled connections and removes
 * the temporary folder.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using SqlServerStub;
using Xunit;

namespace TeltaTec.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with a fresh database, and points
    /// SiteAccess.Connection at it in the form Entry builds.
    /// </summary>
    public sealed class SiteDatabase : IDisposable
    {
        public const string User = "tester";
        public const string Password = "p@ss";
        /// <summary>
        /// A GUID in the folder name gives each fixture its own database file.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "teltatec-" + Guid.NewGuid().ToString("N"));
        readonly TdsServer server;

        public SiteDatabase()
        {
            Directory.CreateDirectory(folder);
            // Port 0 lets the server pick a free port, which ConnectionFor reads back from
            // server.Port. Only the one user in the dictionary can log in.
            server = new TdsServer(0, Path.Combine(folder, "site.db"), new Dictionary<string, string> { { User, Password } });
            SiteAccess.Connection = ConnectionFor(User, Password);
        }

        public string ConnectionFor(string user, string password)
        {
            var builder = new SqlConnectionStringBuilder();
            // The ",port" suffix makes the client connect to that TCP port directly.
            builder.DataSource = "127.0.0.1\\SQLEXPRESS," + server.Port;
            builder.InitialCatalog = "DataSetDb";
            builder.IntegratedSecurity = false;
            builder.UserID = user;
            builder.Password = password;
            return builder.ConnectionString;
        }

        /// <summary>Runs one statement with its parameters against the site database.</summary>
        public int Run(string sql, params object[] nameValuePairs)
        {
            using var conn = new SqlConnection(SiteAccess.Connection);
            conn.Open();
            using var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            // Arguments are read as name, value pairs. A trailing unpaired element is skipped by
            // the i + 1 bound. A null value is sent as DBNull.Value, because a parameter whose
            // value is null is not sent at all.
            for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)nameValuePairs[i], nameValuePairs[i + 1] ?? DBNull.Value);
            }
            // Returns the number of affected rows.
            return cmd.ExecuteNonQuery();
        }

        /// <summary>Stores one alarm and gives its EventId.</summary>
        public int AddAlarm(int type, int severity, DateTime at, int? status = null, string mac = "00:11:22:33:44:55")
        {
            Run("INSERT INTO AlarmEvents (PacketId, Mac, AlarmType, AlarmSeverity, AlarmStatus, AlarmContent, Alarm) VALUES ('p', @mac, @type, @severity, @status, @content, @at)",
                "@mac", mac, "@type", type, "@severity", severity, "@status", status, "@content", "alarm " + type, "@at", at);
            using var conn = new SqlConnection(SiteAccess.Connection);
            conn.Open();
            using var cmd = conn.CreateCommand();
            // MAX(EventId) is the row just inserted only because tests in the collection run one
            // at a time and ids increase.
            cmd.CommandText = "SELECT MAX(EventId) FROM AlarmEvents";
            return (int)cmd.ExecuteScalar();
        }

        public void Clear()
        {
            // Clears every table these tests write to.
            foreach (var table in new[] { "Users", "AlarmEvents", "Devices", "Connections", "Ipv4PpmTable", "SiteInfoes", "UpsStatus", "BaselineCons" })
            {
                Run("DELETE FROM " + table);
            }
        }

        public void Dispose()
        {
            server.Dispose();
            // Pooled connections are closed before the folder is deleted. An IOException from a
            // lingering lock is ignored so that teardown does not fail.
            SqlConnection.ClearAllPools();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Binds the "site" collection name to the shared SiteDatabase fixture.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteDatabase> { }
}
