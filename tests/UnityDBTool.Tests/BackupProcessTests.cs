using System;
using System.IO;
using System.ComponentModel;
using Xunit;

namespace UnityDBTool.Tests
{
    public class BackupProcessTests : IClassFixture<StandIn>
    {
        private readonly StandIn standIn;

        public BackupProcessTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        private clsSchedules.eleSchedule SavedJob(string local, string target)
        {
            clsSchedules.eleSchedule job = new clsSchedules.eleSchedule();
            job.Title = "Nightly";
            job.DBServer = standIn.Server;
            job.DBLoginName = "sa";
            job.DBPassword = StandIn.Password;
            job.DBDatabase = "QCDAO_MAIN";
            job.BKPathLocal = local;
            job.BKPathTarget = target;
            job.BKCopyFile = true;
            job.BKTargetDynamic = true;
            job.BKTargetRemove = true;
            // Files in the target older than 7 days are to be deleted; the first test's 8- and
            // 6-day-old files sit on either side of that limit.
            job.BKRemoveOlderThan = 7;
            global.oSchedules.SetNamedItem(job);
            return job;
        }

        [Fact]
        public void ScheduledRunMovesTheBackupAndRemovesOldFiles()
        {
            string local = Path.Combine(standIn.Folder, "local"), target = Path.Combine(standIn.Folder, "target");
            // Only the target is created here, so the two old files can be placed in it; the local
            // folder is left to the backup run.
            Directory.CreateDirectory(target);
            string old = Path.Combine(target, "old.bak"), recent = Path.Combine(target, "recent.bak");
            File.WriteAllText(old, "old");
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-8));
            File.WriteAllText(recent, "recent");
            File.SetLastWriteTime(recent, DateTime.Now.AddDays(-6));
            clsSchedules.eleSchedule job = SavedJob(local, target);

            BackupProcess.RunBackup(job.Name);

            Assert.Empty(Directory.GetFiles(local));
            string[] moved = Directory.GetFiles(target, "QCDAO_MAIN_*.bak");
            Assert.Single(moved);
            Assert.Matches(@"QCDAO_MAIN_\d{14}\.bak$", moved[0]);
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            string log = StandIn.LogOf("BK_" + job.Name + ".log");
            Assert.Contains("BACKUP Started", log);
            Assert.Contains("MOVED FROM", log);
            Assert.Contains("TO [" + moved[0] + "]", log);
            Assert.Contains("Files REMOVED - Older than 7 days:", log);
            Assert.Contains(old, log);
            // The 6-day-old file is kept and never named in the log, so only files past the limit
            // are listed.
            Assert.DoesNotContain(recent, log);
            Assert.Contains("BACKUP FINISHED SUCCESSFULLY", log);
        }

        [Fact]
        public void FailedLogonForTheMoveLeavesTheBackupInPlace()
        {
            string local = Path.Combine(standIn.Folder, "local-logon"), target = Path.Combine(standIn.Folder, "target-logon");
            clsSchedules.eleSchedule job = SavedJob(local, target);
            job.BKRequiresLogin = true;
            job.BKCredentialDomain = "DOMAIN";
            job.BKCredentialUserName = "no_such_account_here";
            job.BKCredentialPassword = "x";

            BackupProcess.RunBackup(job.Name);

            // The logon fails before anything is moved: the backup stays in the local folder and
            // the target folder is never created.
            Assert.Single(Directory.GetFiles(local, "QCDAO_MAIN_*.bak"));
            Assert.False(Directory.Exists(target));
            string log = StandIn.LogOf("BK_" + job.Name + ".log");
            // The logged failure carries the system message for Win32 error 1326, the
            // logon-failure code.
            Assert.Contains("BACKUP FAILED: " + new Win32Exception(1326).Message, log);
            Assert.DoesNotContain("BACKUP FINISHED SUCCESSFULLY", log);
        }
    }
}
