// Stand-in for SQL Server's storage: each database is a file <name>.mdf in the data folder. A
// backup file holds a header line naming the database, then the database's content. Backups and
// restores run in steps and are listed as running requests with their percent done meanwhile.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStub
{
    /// <summary>A SQL Server error, sent to the client as an ERROR token.</summary>
    public class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Class;

        public SqlError(int number, byte errorClass, string message) : base(message)
        {
            Number = number;
            Class = errorClass;
        }
    }

    public class Catalog
    {
        const string Header = "SQL SERVER STAND-IN BACKUP OF ";
        const int Steps = 10;
        const int StepMilliseconds = 100;

        class Request
        {
            public string Command;
            public string Database;
            public int Percent;
        }

        private readonly string folder;
        private readonly List<Request> requests = new List<Request>();

        public Catalog(string folder)
        {
            this.folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(this.folder);
            // Only master is created at start. SQL Server also has tempdb, model and msdb, so
            // Names and sp_databases list fewer databases here.
            if (!File.Exists(FileOf("master")))
                File.WriteAllText(FileOf("master"), "");
        }

        string FileOf(string database)
        {
            return Path.Combine(folder, database + ".mdf");
        }

        /// <summary>Names are compared without regard to case, as the server's collation does.</summary>
        public string Find(string database)
        {
            return Names().FirstOrDefault(n => string.Equals(n, database, StringComparison.OrdinalIgnoreCase));
        }

        public string[] Names()
        {
            return Directory.GetFiles(folder, "*.mdf").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n).ToArray();
        }

        public long SizeOf(string database)
        {
            return new FileInfo(FileOf(database)).Length;
        }

        /// <summary>The percent done of each running request whose command is LIKE the pattern.</summary>
        public List<int> Progress(string commandLike, string database)
        {
            Regex like = new Regex("^" + Regex.Escape(commandLike).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            lock (requests)
                return requests.Where(r => like.IsMatch(r.Command)
                                           && string.Equals(r.Database, database, StringComparison.OrdinalIgnoreCase))
                               .Select(r => r.Percent).ToList();
        }

        public void Backup(string database, string device)
        {
            string name = Find(database);
            if (name == null)
                throw Terminating("BACKUP", new SqlError(911, 16, "Database '" + database + "' does not exist. Make sure that the name is entered correctly."));
            byte[] content = File.ReadAllBytes(FileOf(name));
            FileStream target;
            try
            {
                // FileMode.Create overwrites any existing file. SQL Server by default appends a
                // new backup set to existing media unless the backup is told to initialize it.
                target = new FileStream(HostPath(device), FileMode.Create, FileAccess.Write);
            }
            catch (Exception e)
            {
                throw Terminating("BACKUP", CannotOpen(device, e));
            }
            using (target)
            {
                byte[] header = Encoding.UTF8.GetBytes(Header + name + "\n");
                target.Write(header, 0, header.Length);
                InSteps("BACKUP DATABASE", name, content, target);
            }
        }

        public void Restore(string database, string device)
        {
            byte[] backup;
            try
            {
                backup = File.ReadAllBytes(HostPath(device));
            }
            catch (Exception e)
            {
                throw Terminating("RESTORE", CannotOpen(device, e));
            }
            int end = Array.IndexOf(backup, (byte)'\n');
            if (end < 0 || !Encoding.UTF8.GetString(backup, 0, end).StartsWith(Header))
                throw Terminating("RESTORE", new SqlError(3241, 16, "The media family on device '" + device + "' is incorrectly formed. SQL Server cannot process this media family."));
            byte[] content = new byte[backup.Length - end - 1];
            Array.Copy(backup, end + 1, content, 0, content.Length);
            string name = Find(database) ?? database;
            // Unlike SQL Server, nothing checks that other connections are using the database, and
            // its file is replaced at once.
            using (FileStream target = new FileStream(FileOf(name), FileMode.Create, FileAccess.Write))
                InSteps("RESTORE DATABASE", name, content, target);
        }

        void InSteps(string command, string database, byte[] content, Stream target)
        {
            Request request = new Request { Command = command, Database = database };
            lock (requests)
                requests.Add(request);
            try
            {
                // The work is cut into ten chunks with a fixed 100 ms pause after each. So
                // percent_complete reads 10, 20 … 100, and any backup takes about a second, unlike
                // SQL Server, whose progress follows the real work.
                int chunk = (content.Length + Steps - 1) / Steps;
                for (int step = 0; step < Steps; step++)
                {
                    int offset = Math.Min(step * chunk, content.Length);
                    target.Write(content, offset, Math.Min(chunk, content.Length - offset));
                    lock (requests)
                        request.Percent = (step + 1) * 100 / Steps;
                    Thread.Sleep(StepMilliseconds);
                }
            }
            finally
            {
                lock (requests)
                    requests.Remove(request);
            }
        }

        /// <summary>Paths arrive as Windows paths: backslashes are read as separators.</summary>
        static string HostPath(string device)
        {
            return device.Replace('\\', Path.DirectorySeparatorChar);
        }

        static SqlError CannotOpen(string device, Exception e)
        {
            return new SqlError(3201, 16, "Cannot open backup device '" + device + "'. Operating system error (" + e.Message + ").");
        }

        /// <summary>The server follows the cause with 3013, and the client reads both.</summary>
        static AggregateException Terminating(string command, SqlError cause)
        {
            return new AggregateException(cause, new SqlError(3013, 16, command + " DATABASE is terminating abnormally."));
        }
    }
}
