/*
 * Registers jobs through clsTaskSchedule and reads the text file the Task Scheduler stub writes
 * for each task, checking the trigger and action the job's settings become. Each test deletes its
 * task at the end with clsTaskSchedule.Delete.
 */
using System;
using System.IO;
using Microsoft.Win32.TaskScheduler;
using Xunit;

namespace UnityDBTool.Tests
{
    public class TaskScheduleTests
    {
        private static string TaskFile(clsSchedules.eleSchedule job)
        {
            // The stub's default folder beside its assembly, with the task named UDBT_ plus the
            // job name; this holds only while TASKS_FOLDER is unset.
            return Path.Combine(Path.GetDirectoryName(typeof(TaskService).Assembly.Location), "Tasks", "UDBT_" + job.Name + ".task");
        }

        private static clsSchedules.eleSchedule Job(clsSchedules.Frequency frequency)
        {
            clsSchedules.eleSchedule job = new clsSchedules.eleSchedule();
            job.Title = "Job " + frequency;
            job.SC_Frequency = frequency;
            job.SC_StartBoundary = new DateTime(2027, 3, 1, 10, 15, 0);
            // A different date and time from SC_StartBoundary, so the written boundary shows which
            // field each part comes from.
            job.SC_OccursOnceAtTime = new DateTime(2027, 1, 1, 22, 30, 0);
            job.AC_Path = "/opt/udbt/UnityDBTool.exe";
            job.AC_Arguments = "/Ex:" + job.Name;
            return job;
        }

        [Fact]
        public void WeeklyJobRegistersItsDaysStartAndAction()
        {
            clsSchedules.eleSchedule job = Job(clsSchedules.Frequency.Weekly);
            job.WeeekDays = "MWF";

            Assert.True(clsTaskSchedule.Add(job));

            string task = File.ReadAllText(TaskFile(job));
            // 2027-03-01T22:30:00 takes the date of SC_StartBoundary and the time of
            // SC_OccursOnceAtTime; MWF becomes Monday, Wednesday and Friday, every week.
            Assert.Contains("Trigger: Weekly; DaysOfWeek=Monday, Wednesday, Friday; WeeksInterval=1; StartBoundary=2027-03-01T22:30:00", task);
            Assert.Contains("Path=/opt/udbt/UnityDBTool.exe; Arguments=/Ex:" + job.Name + ";", task);
            clsTaskSchedule.Delete(job);
        }

        [Fact]
        public void DailyJobKeepsItsDaysIntervalAndRepetitionWindow()
        {
            clsSchedules.eleSchedule job = Job(clsSchedules.Frequency.Daily);
            job.SC_RecurEvery = 3;
            job.SC_OccursOnce = false;
            job.SC_OccursEveryCounter = 30;
            job.SC_OccursEveryUnits = clsSchedules.Units.Minute;
            job.SC_StartingAt = new DateTime(2027, 1, 1, 8, 0, 0);
            job.SC_EndingAt = new DateTime(2027, 1, 1, 18, 30, 0);

            Assert.True(clsTaskSchedule.Add(job));

            string task = File.ReadAllText(TaskFile(job));
            // With SC_OccursOnce false the start time comes from SC_StartingAt's 08:00 instead,
            // and SC_RecurEvery gives the 3-day interval.
            Assert.Contains("Trigger: Daily; DaysInterval=3; StartBoundary=2027-03-01T08:00:00", task);
            // Repeats every 30 minutes from 08:00 for 18:30 − 08:00 = 10:30.
            Assert.Contains("Repetition.Interval=00:30:00; Repetition.Duration=10:30:00", task);
            clsTaskSchedule.Delete(job);
        }

        [Fact]
        public void RepetitionWindowPastMidnightEndsTheNextDay()
        {
            clsSchedules.eleSchedule job = Job(clsSchedules.Frequency.Monthly);
            job.SC_OccursOnce = false;
            job.SC_OccursEveryUnits = clsSchedules.Units.Hour;
            job.SC_StartingAt = new DateTime(2027, 1, 1, 22, 0, 0);
            job.SC_EndingAt = new DateTime(2027, 1, 1, 2, 0, 0);

            Assert.True(clsTaskSchedule.Add(job));

            // No counter is set, yet the interval is one hour; an end of 02:00 before the 22:00
            // start is taken as the next day, so 02:00 + 24:00 − 22:00 = 4 hours.
            Assert.Contains("Repetition.Interval=01:00:00; Repetition.Duration=04:00:00", File.ReadAllText(TaskFile(job)));
            clsTaskSchedule.Delete(job);
        }

        [Fact]
        public void DeleteRemovesTheTaskAndAnswersFalseWhenItIsGone()
        {
            clsSchedules.eleSchedule job = Job(clsSchedules.Frequency.OneTimeOccurrence);
            Assert.True(clsTaskSchedule.Add(job));

            Assert.True(clsTaskSchedule.Delete(job));
            Assert.False(File.Exists(TaskFile(job)));
            // The stub throws FileNotFoundException for a task that is gone; Delete answers false
            // instead of letting it out.
            Assert.False(clsTaskSchedule.Delete(job));
        }
    }
}
