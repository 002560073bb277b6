/*
 * Saves schedules, connections and the culture through one clsSchedules and reads them back
 * through a fresh instance loaded from the same file, so only what reached the file can pass. Each
 * test uses its own new temp folder, so Load starts from a file that doesn't yet exist.
 */
using System;
using System.IO;
using Xunit;

namespace UnityDBTool.Tests
{
    public class ScheduleStoreTests
    {
        [Fact]
        public void SavedJobsConnectionsAndCultureLoadAgainFromAnEncryptedFile()
        {
            string file = Path.Combine(StandIn.NewFolder(), "schedule.cfg");
            clsSchedules store = new clsSchedules();
            store.Load(file, "EN");
            clsSchedules.eleSchedule job = new clsSchedules.eleSchedule();
            job.Title = "Weekly copy";
            job.DBServer = "(LOCAL)";
            job.DBLoginName = "sa";
            job.DBPassword = "pw";
            job.DBDatabase = "QCDAO_MAIN";
            job.BKPathLocal = @"C:\Backups";
            job.BKCopyFile = true;
            job.SC_Frequency = clsSchedules.Frequency.Weekly;
            job.WeeekDays = "MWF";
            job.SC_StartBoundary = new DateTime(2027, 5, 4, 3, 2, 1);
            job.Active = false;
            store.SetNamedItem(job);
            store.AddConnection(new clsSchedules.eleConnection("server2", "admin", "secret", "QCDAO_TWO"));
            // No Save is called in this test, so the reload relies on SetNamedItem, AddConnection
            // or this setter writing the file.
            store.Culture = "ES";

            clsSchedules loaded = new clsSchedules();
            loaded.Load(file, "EN");

            // The saved file is checked not to hold a plain <Schedule element.
            Assert.DoesNotContain("<Schedule", File.ReadAllText(file));
            clsSchedules.eleSchedule back = loaded.getNamedItem(job.Name);
            Assert.False(back.IsNew);
            Assert.Equal("Weekly copy", back.Title);
            Assert.Equal("QCDAO_MAIN", back.DBDatabase);
            Assert.Equal(@"C:\Backups", back.BKPathLocal);
            Assert.True(back.BKCopyFile);
            Assert.Equal(clsSchedules.Frequency.Weekly, back.SC_Frequency);
            Assert.Equal("MWF", back.WeeekDays);
            Assert.Equal(job.SC_StartBoundary, back.SC_StartBoundary);
            Assert.False(back.Active);
            // Looked up as SERVER2 though added as server2, so connection lookup ignores case.
            clsSchedules.eleConnection connection = loaded.getConnection("SERVER2");
            Assert.Equal("admin", connection.DBLoginName);
            Assert.Equal("secret", connection.DBPassword);
            // Load was given EN, yet the stored ES comes back, so a culture held in the file wins
            // over the argument.
            Assert.Equal("ES", loaded.Culture);
        }

        [Fact]
        public void ConnectionUsedAgainIsTheOnlyDefaultAlsoAfterLoading()
        {
            string file = Path.Combine(StandIn.NewFolder(), "schedule.cfg");
            clsSchedules store = new clsSchedules();
            store.Load(file, "EN");
            store.AddConnection(new clsSchedules.eleConnection("(LOCAL)", "sa", "pw", "QCDAO_MAIN"));
            store.AddConnection(new clsSchedules.eleConnection("127.0.0.1", "sa", "pw", "QCDAO_MAIN"));
            // (local) matches (LOCAL) ignoring case, so it counts as the first connection used
            // again rather than a third one, and must leave it as the only default.
            store.AddConnection(new clsSchedules.eleConnection("(local)", "sa", "pw", "QCDAO_MAIN"));
            store.Save();
            clsSchedules loaded = new clsSchedules();
            loaded.Load(file, "EN");

            // The same checks run on the store in memory and on the one reloaded from the file.
            foreach (clsSchedules oneStore in new[] { store, loaded })
            {
                Assert.True(oneStore.getConnection("(LOCAL)").Default);
                Assert.False(oneStore.getConnection("127.0.0.1").Default);
                Assert.Equal(2, oneStore.Connections.Count);
            }
        }
    }
}
