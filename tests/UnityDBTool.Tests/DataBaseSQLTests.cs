using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace UnityDBTool.Tests
{
    public class DataBaseSQLTests : IClassFixture<StandIn>
    {
        private readonly StandIn standIn;

        public DataBaseSQLTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void ListsTheDatabasesOfTheServer()
        {
            using (DataBaseSQL db = new DataBaseSQL(standIn.Connection("master")))
            {
                DataTable table = db.getDatabases();
                // getDatabases returns a table with a DATABASE_NAME column; the three names are
                // the databases the fixture seeds.
                string[] names = table.Rows.Cast<DataRow>().Select(r => (string)r["DATABASE_NAME"]).ToArray();
                Assert.Contains("QCDAO_MAIN", names);
                Assert.Contains("PRIVINOR_A", names);
                Assert.Contains("OTHER", names);
            }
        }

        [Fact]
        public void WrongPasswordGivesTheLoginFailedError()
        {
            using (DataBaseSQL db = new DataBaseSQL(standIn.Connection("master", "wrong")))
            {
                SqlException ex = Assert.Throws<SqlException>(() => db.getDatabases());
                // 18456 is SQL Server's login-failed error number, and getErrorMessage must keep
                // the server's text for it.
                Assert.Equal(18456, ex.Number);
                Assert.Contains("Login failed for user 'sa'.", clsError.getErrorMessage(ex));
            }
            // A password holding ';' and '=' is one value, not a second Password keyword.
            using (DataBaseSQL db = new DataBaseSQL(standIn.Connection("master", "wrong;Password=" + StandIn.Password)))
                Assert.Equal(18456, Assert.Throws<SqlException>(() => db.getDatabases()).Number);
        }

        [Fact]
        public void RestoreGivesBackWhatTheBackupHeld()
        {
            string data = Path.Combine(standIn.DataFolder, "QCDAO_MAIN.mdf");
            string backup = Path.Combine(standIn.Folder, "QCDAO_MAIN.bak");
            // The data file is written directly, so what the restore brings back can be compared
            // as plain text.
            File.WriteAllText(data, "state at backup");
            using (DataBaseSQL db = new DataBaseSQL(standIn.Connection("QCDAO_MAIN")))
                Assert.True(db.DBBackup("QCDAO_MAIN", backup, 60));

            File.WriteAllText(data, "changed later");
            using (DataBaseSQL db = new DataBaseSQL(standIn.Connection("master")))
                Assert.True(db.DBRestore("QCDAO_MAIN", backup, 60));

            Assert.Equal("state at backup", File.ReadAllText(data));
        }

        [Fact]
        public void ProgressIsReadWhileABackupRunsAndIsMinusOneOtherwise()
        {
            using (DataBaseSQL poll = new DataBaseSQL(standIn.Connection("master")))
            {
                Assert.Equal(-1, poll.PercentajeCompleted("Backup", "QCDAO_MAIN"));

                Thread backup = new Thread(() =>
                {
                    using (DataBaseSQL db = new DataBaseSQL(standIn.Connection("QCDAO_MAIN")))
                        db.DBBackup("QCDAO_MAIN", Path.Combine(standIn.Folder, "progress.bak"), 60);
                });
                backup.Start();
                int seen = -1;
                // Polls on a second connection until the backup thread ends or a percentage
                // appears; -1 means no matching operation was seen.
                while (backup.IsAlive && seen < 0)
                    seen = poll.PercentajeCompleted("Backup", "QCDAO_MAIN");
                backup.Join();

                Assert.InRange(seen, 0, 100);
                // With the backup finished and no restore run, asking for a Restore gives -1.
                Assert.Equal(-1, poll.PercentajeCompleted("Restore", "QCDAO_MAIN"));
            }
        }

        [Fact]
        public void BackupOfAMissingDatabaseThrows()
        {
            using (DataBaseSQL db = new DataBaseSQL(standIn.Connection("master")))
            {
                SqlException ex = Assert.Throws<SqlException>(() => db.DBBackup("NO_SUCH_DB", Path.Combine(standIn.Folder, "none.bak"), 60));
                // 911 is SQL Server's error for a database that doesn't exist.
                Assert.Equal(911, ex.Number);
            }
        }
    }
}
