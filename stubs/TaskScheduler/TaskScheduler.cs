// Stand-in for the Windows Task Scheduler, which can't be had here. It holds only the types and
// members of Microsoft.Win32.TaskScheduler that the program calls. Registering a task writes it as
// a readable text file named after the task in a tasks folder (the TASKS_FOLDER environment
// variable, or "Tasks" beside this assembly); deleting it removes the file. It runs no task.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Win32.TaskScheduler
{
    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64
    }

    [Flags]
    public enum MonthsOfTheYear : short
    {
        AllMonths = 0xFFF
    }

    public class TaskService : IDisposable
    {
        public TaskFolder RootFolder { get; } = new TaskFolder();

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        /// <summary>
        /// Dispose does nothing in this stub, unlike the library's TaskService, which releases its
        /// connection to the Task Scheduler service.
        /// </summary>
        public void Dispose() { }
    }

    public class TaskFolder
    {
        internal static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("TASKS_FOLDER");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Path.GetDirectoryName(typeof(TaskFolder).Assembly.Location), "Tasks");
                return folder;
            }
        }

        internal static string FileOf(string path)
        {
            return Path.Combine(Folder, path + ".task");
        }

        /// <summary>
        /// Returns nothing in this stub, while the library's RegisterTaskDefinition returns the
        /// registered Task.
        /// </summary>
        public void RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Task: " + path);
            text.AppendLine("Description: " + definition.RegistrationInfo.Description);
            foreach (Trigger trigger in definition.Triggers)
                text.AppendLine("Trigger: " + trigger);
            foreach (ExecAction action in definition.Actions)
                text.AppendLine("Action: " + action);
            Directory.CreateDirectory(Folder);
            File.WriteAllText(FileOf(path), text.ToString());
        }

        public void DeleteTask(string path)
        {
            string file = FileOf(path);
            if (!File.Exists(file))
                throw new FileNotFoundException("The task '" + path + "' does not exist.", file);
            File.Delete(file);
        }
    }

    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; } = new RegistrationInfo();
        public List<Trigger> Triggers { get; } = new List<Trigger>();
        public List<ExecAction> Actions { get; } = new List<ExecAction>();
    }

    public class RegistrationInfo
    {
        public string Description { get; set; }
    }

    public class RepetitionPattern
    {
        private TimeSpan duration;

        public TimeSpan Interval { get; set; }

        /// <summary>
        /// As the Task Scheduler schema has it: zero repeats without end, anything else is at
        /// least one minute.
        /// </summary>
        public TimeSpan Duration
        {
            get { return duration; }
            set
            {
                if (value != TimeSpan.Zero && value < TimeSpan.FromMinutes(1))
                    throw new ArgumentOutOfRangeException("Duration", "The repetition duration must be at least one minute.");
                duration = value;
            }
        }
    }

    public abstract class Trigger
    {
        public DateTime StartBoundary { get; set; } = DateTime.Now;
        public DateTime EndBoundary { get; set; } = DateTime.MaxValue;
        public bool Enabled { get; set; } = true;
        public RepetitionPattern Repetition { get; } = new RepetitionPattern();

        protected abstract string Kind { get; }

        /// <summary>
        /// Gives a fixed key=value listing that the tests match against the written file; the
        /// library's Trigger.ToString gives a readable description of the schedule instead.
        /// </summary>
        public override string ToString()
        {
            return Kind + "; StartBoundary=" + StartBoundary.ToString("s") + "; EndBoundary=" + EndBoundary.ToString("s")
                + "; Enabled=" + Enabled + "; Repetition.Interval=" + Repetition.Interval + "; Repetition.Duration=" + Repetition.Duration;
        }
    }

    public class TimeTrigger : Trigger
    {
        protected override string Kind { get { return "Time"; } }
    }

    public class DailyTrigger : Trigger
    {
        public DailyTrigger(short daysInterval) { DaysInterval = daysInterval; }
        public short DaysInterval { get; set; }
        protected override string Kind { get { return "Daily; DaysInterval=" + DaysInterval; } }
    }

    public class WeeklyTrigger : Trigger
    {
        private readonly DaysOfTheWeek daysOfWeek;
        private readonly short weeksInterval;

        public WeeklyTrigger(DaysOfTheWeek daysOfWeek, short weeksInterval)
        {
            this.daysOfWeek = daysOfWeek;
            this.weeksInterval = weeksInterval;
        }

        protected override string Kind { get { return "Weekly; DaysOfWeek=" + daysOfWeek + "; WeeksInterval=" + weeksInterval; } }
    }

    public class MonthlyTrigger : Trigger
    {
        private readonly int dayOfMonth;
        private readonly MonthsOfTheYear monthsOfYear;

        public MonthlyTrigger(int dayOfMonth, MonthsOfTheYear monthsOfYear)
        {
            this.dayOfMonth = dayOfMonth;
            this.monthsOfYear = monthsOfYear;
        }

        protected override string Kind { get { return "Monthly; DaysOfMonth=" + dayOfMonth + "; MonthsOfYear=" + monthsOfYear; } }
    }

    public class ExecAction
    {
        public string Id { get; set; }
        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }

        public override string ToString()
        {
            return "Exec; Id=" + Id + "; Path=" + Path + "; Arguments=" + Arguments + "; WorkingDirectory=" + WorkingDirectory;
        }
    }
}
