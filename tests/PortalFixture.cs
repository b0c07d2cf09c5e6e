using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Syvitia.No.AltinnTransfer.Tests
{
    /// <summary>Starts the portal stand-in in this process and builds the sample payroll database.</summary>
    public sealed class PortalFixture : IDisposable
    {
        private readonly WebApplication _portal;

        public PortalFixture()
        {
            // Set before the host is created, so code reading it during startup sees the address
            // the host listens on.
            Environment.SetEnvironmentVariable("PORTAL_BASE_URL", "https://127.0.0.1:5444/");
            _portal = PortalStandIn.SoapHost.Create(new[] { "--urls", "https://127.0.0.1:5444" });
            // Blocks until the host is listening, since a constructor cannot await.
            _portal.StartAsync().GetAwaiter().GetResult();
            ConnectionString = CreateDatabase("payroll.db", File.ReadAllText("payroll.sql"));
        }

        public string ConnectionString { get; private set; }

        /// <summary>Writes a SQLite file from the script and returns its OLE DB connection string.</summary>
        public static string CreateDatabase(string file, string script)
        {
            var path = Path.GetFullPath(file);
            // Deleting first gives each run an empty file; a missing file is not an error.
            File.Delete(path);
            // Pooling is off so disposing the connection releases the file.
            using (var connection = new SqliteConnection("Data Source=" + path + ";Pooling=False"))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = script;
                command.ExecuteNonQuery();
            }
            return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path;
        }

        public void Dispose()
        {
            _portal.StopAsync().GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// Test classes in this collection share one PortalFixture and do not run in parallel.
    /// </summary>
    [CollectionDefinition("portal")]
    public class PortalCollection : ICollectionFixture<PortalFixture>
    {
    }
}
