using System;
using System.IO;
using SqlServerStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UnityDBTool.Tests
{
    /// <summary>
    /// The SQL Server stand-in on a free loopback port, with a data folder holding QCDAO_MAIN,
    /// PRIVINOR_A and OTHER, and the login sa.
    /// </summary>
    public class StandIn : IDisposable
    {
        public const string Password = "Test#Pass1";
        /// <summary>
        /// Set by a field initializer, which runs before the constructor body, so DataFolder can be
        /// built from it.
        /// </summary>
        public readonly string Folder = NewFolder();
        public readonly string DataFolder;
        private readonly TdsServer server;

        public StandIn()
        {
            DataFolder = Path.Combine(Folder, "data");
            Directory.CreateDirectory(DataFolder);
            File.WriteAllText(Path.Combine(DataFolder, "QCDAO_MAIN.mdf"), "original content");
            File.WriteAllText(Path.Combine(DataFolder, "PRIVINOR_A.mdf"), "privinor");
            File.WriteAllText(Path.Combine(DataFolder, "OTHER.mdf"), "other");
            server = new TdsServer(0, DataFolder, "sa", Password);
            server.Start();
        }

        /// <summary>
        /// Host and port joined by a comma, the form SQL Server clients use for an explicit port.
        /// </summary>
        public string Server { get { return "127.0.0.1," + server.Port; } }

        public string Connection(string database, string password = Password)
        {
            return global.getStringDBConnection(Server, database, "sa", password);
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "udbt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string LogOf(string name)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", name));
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
