/*
 * Each instance owns one child process and one temporary database file, and Dispose removes both.
 * Tests that need the server wrap their work in a using block around it.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;

namespace DalriVik.Tests
{
    // Starts stubs/SqlServer on a new database file, and queries it as the program does.
    sealed class StandIn : IDisposable
    {
        public const string Connessione = "Data Source=localhost;Initial Catalog=DalriVik_Azienda;User ID=utente;Password=FORN1";
        private readonly string database = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
        private readonly Process processo;

        public StandIn()
        {
            // Maps the test output folder to the stub's folder, swapping net48 for net10.0, so the
            // stub must be built to that matching path.
            string cartella = AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "DalriVik.Tests"), Path.Combine("stubs", "SqlServer")).Replace("net48", "net10.0");
            processo = Process.Start(new ProcessStartInfo("dotnet", String.Format("\"{0}\" \"{1}\"", Path.Combine(cartella, "SqlServer.dll"), database))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Returns only after the stub writes its first output line, which is taken as the sign
            // that it accepts connections.
            processo.StandardOutput.ReadLine();
        }

        public object Valore(string sql)
        {
            using (SqlConnection c = new SqlConnection(Connessione))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // Pooled connections are dropped before the process is killed.
            SqlConnection.ClearAllPools();
            processo.Kill();
            processo.WaitForExit();
            File.Delete(database);
        }
    }
}
