/*
 * Turns one clsSchedules schedule element into a Windows Task Scheduler task, or removes it again,
 * through the TaskScheduler managed wrapper. Add picks a trigger type from the element's frequency
 * and fills its start, repetition and end from the element's SC_ fields. It then attaches one
 * program action from the AC_ fields and registers the task in the root folder, while Delete
 * removes it by name. Both use "UDBT_" plus the element's Name, so the two calls only pair up
 * while that Name stays the same. Each method reports failure by returning false instead of
 * throwing.
 */
using System;
using Microsoft.Win32.TaskScheduler;

// use http://taskscheduler.codeplex.com/

public class clsTaskSchedule
{
    #region Public methods

    /// <summary>
    /// Builds and registers the task for oeleSchedule. It returns false only when an exception is
    /// raised, including one from registration. A frequency outside the four cases registers
    /// nothing yet still returns true.
    /// </summary>
    public static bool Add(clsSchedules.eleSchedule oeleSchedule)
    {

        // The try sits inside the using, so the connection is disposed on both return paths,
        // including when an exception is turned into false.
        using (TaskService ts = new TaskService())
        {
            try
            {
                // Set only by the four handled frequency cases, and it decides whether an action
                // is added and the task registered.
                bool Ret = false;
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = oeleSchedule.Title;

                switch (oeleSchedule.SC_Frequency)
                {


                    case clsSchedules.Frequency.OneTimeOccurrence:
                        // Unlike the other cases, this trigger takes SC_StartBoundary whole, time
                        // of day included, instead of rebuilding the start from separate date and
                        // time fields.
                        TimeTrigger tt1 = new TimeTrigger();
                        tt1.StartBoundary = oeleSchedule.SC_StartBoundary;
                        // Example: a 09:00 start gives an end boundary of 09:00 the next day.
                        tt1.EndBoundary = oeleSchedule.SC_StartBoundary.AddHours(24);
                        // A zero interval gives the one-time trigger no repetition.
                        tt1.Repetition.Interval = new TimeSpan();
                        td.Triggers.Add(tt1);
                        Ret = true;
                        break;



                    case clsSchedules.Frequency.Monthly:
                        // Fires on the day or days in OccursDay in every month of the year.
                        MonthlyTrigger mt1 = new MonthlyTrigger(oeleSchedule.OccursDay, MonthsOfTheYear.AllMonths);
                        mt1.Enabled = true;

                        // With OccursOnce there is one run per trigger day at SC_OccursOnceAtTime.
                        // Otherwise runs repeat every counter units from SC_StartingAt until
                        // SC_EndingAt. Either way the date comes from SC_StartBoundary and only
                        // the time of day from the other field.
                        if (oeleSchedule.SC_OccursOnce)
                        {
                            mt1.StartBoundary = new DateTime(oeleSchedule.SC_StartBoundary.Year, oeleSchedule.SC_StartBoundary.Month, oeleSchedule.SC_StartBoundary.Day, oeleSchedule.SC_OccursOnceAtTime.Hour, oeleSchedule.SC_OccursOnceAtTime.Minute, oeleSchedule.SC_OccursOnceAtTime.Second);
                        }
                        else
                        {
                            mt1.StartBoundary = new DateTime(oeleSchedule.SC_StartBoundary.Year, oeleSchedule.SC_StartBoundary.Month, oeleSchedule.SC_StartBoundary.Day, oeleSchedule.SC_StartingAt.Hour, oeleSchedule.SC_StartingAt.Minute, oeleSchedule.SC_StartingAt.Second);
                            // Units other than Hour, Minute and Seconds leave Interval at its
                            // default. Example: counter 15 with Minute gives a 15-minute interval.
                            switch (oeleSchedule.SC_OccursEveryUnits)
                            {
                                case clsSchedules.Units.Hour:
                                    mt1.Repetition.Interval = TimeSpan.FromHours(oeleSchedule.SC_OccursEveryCounter);
                                    break;

                                case clsSchedules.Units.Minute:
                                    mt1.Repetition.Interval = TimeSpan.FromMinutes(oeleSchedule.SC_OccursEveryCounter);
                                    break;

                                case clsSchedules.Units.Seconds:
                                    mt1.Repetition.Interval = TimeSpan.FromSeconds(oeleSchedule.SC_OccursEveryCounter);
                                    break;
                            }

                            DateTime dt1;
                            DateTime dt2;
                            TimeSpan ts1;

                            // Today's date only carries the two times of day, and it cancels out
                            // in the subtraction.
                            dt1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, oeleSchedule.SC_EndingAt.Hour, oeleSchedule.SC_EndingAt.Minute, oeleSchedule.SC_EndingAt.Second);
                            dt2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, oeleSchedule.SC_StartingAt.Hour, oeleSchedule.SC_StartingAt.Minute, oeleSchedule.SC_StartingAt.Second);
                            // The repetition window runs from StartingAt to EndingAt. For example,
                            // 08:00 to 18:30 gives 10:30. If EndingAt is earlier than StartingAt,
                            // the window runs past midnight, so 22:00 to 02:00 gives 4:00.
                            ts1 = dt1 - dt2;
                            // Equal StartingAt and EndingAt give a zero duration.
                            if (ts1 < TimeSpan.Zero) ts1 = ts1.Add(TimeSpan.FromDays(1));
                            mt1.Repetition.Duration = ts1;
                        }


                        // Without SC_HasEndBoundary the end boundary is left at the library
                        // default.
                        if (oeleSchedule.SC_HasEndBoundary)
                        {
                            mt1.EndBoundary = oeleSchedule.SC_EndBoundary;
                        }

                        td.Triggers.Add(mt1);
                        Ret = true;
                        break;



                    case clsSchedules.Frequency.Weekly:

                        // Builds a DaysOfTheWeek mask from day letters: M, T, W, H (Thursday), F,
                        // S and U (Sunday). For example, "MWF" gives Monday, Wednesday and Friday.
                        // An empty string gives no day.
                        DaysOfTheWeek WeekDaysMask = 0;
                        // IndexOf is case-sensitive, so lower-case letters select no day. Letter
                        // order does not matter and repeated letters change nothing.
                        if (oeleSchedule.WeeekDays.IndexOf("M") >= 0)
                        {
                            WeekDaysMask = WeekDaysMask | DaysOfTheWeek.Monday;
                        }
                        if (oeleSchedule.WeeekDays.IndexOf("T") >= 0)
                        {
                            WeekDaysMask = WeekDaysMask | DaysOfTheWeek.Tuesday;
                        }
                        if (oeleSchedule.WeeekDays.IndexOf("W") >= 0)
                        {
                            WeekDaysMask = WeekDaysMask | DaysOfTheWeek.Wednesday;
                        }
                        if (oeleSchedule.WeeekDays.IndexOf("H") >= 0)
                        {
                            WeekDaysMask = WeekDaysMask | DaysOfTheWeek.Thursday;
                        }
                        if (oeleSchedule.WeeekDays.IndexOf("F") >= 0)
                        {
                            WeekDaysMask = WeekDaysMask | DaysOfTheWeek.Friday;
                        }
                        if (oeleSchedule.WeeekDays.IndexOf("S") >= 0)
                        {
                            WeekDaysMask = WeekDaysMask | DaysOfTheWeek.Saturday;
                        }
                        if (oeleSchedule.WeeekDays.IndexOf("U") >= 0)
                        {
                            WeekDaysMask = WeekDaysMask | DaysOfTheWeek.Sunday;
                        }
                        // The second argument makes the trigger run every week on the masked days.
                        // An empty mask is passed on unchanged.
                        WeeklyTrigger wt1 = new WeeklyTrigger(WeekDaysMask, 1);
                        wt1.Enabled = true;
                        // Same start and repetition rules as the monthly case.
                        if (oeleSchedule.SC_OccursOnce)
                        {
                            wt1.StartBoundary = new DateTime(oeleSchedule.SC_StartBoundary.Year, oeleSchedule.SC_StartBoundary.Month, oeleSchedule.SC_StartBoundary.Day, oeleSchedule.SC_OccursOnceAtTime.Hour, oeleSchedule.SC_OccursOnceAtTime.Minute, oeleSchedule.SC_OccursOnceAtTime.Second);
                        }
                        else
                        {
                            wt1.StartBoundary = new DateTime(oeleSchedule.SC_StartBoundary.Year, oeleSchedule.SC_StartBoundary.Month, oeleSchedule.SC_StartBoundary.Day, oeleSchedule.SC_StartingAt.Hour, oeleSchedule.SC_StartingAt.Minute, oeleSchedule.SC_StartingAt.Second);
                            switch (oeleSchedule.SC_OccursEveryUnits)
                            {
                                case clsSchedules.Units.Hour:
                                    wt1.Repetition.Interval = TimeSpan.FromHours(oeleSchedule.SC_OccursEveryCounter);
                                    break;

                                case clsSchedules.Units.Minute:
                                    wt1.Repetition.Interval = TimeSpan.FromMinutes(oeleSchedule.SC_OccursEveryCounter);
                                    break;

                                case clsSchedules.Units.Seconds:
                                    wt1.Repetition.Interval = TimeSpan.FromSeconds(oeleSchedule.SC_OccursEveryCounter);
                                    break;
                            }

                            DateTime dt1;
                            DateTime dt2;
                            TimeSpan ts1;

                            dt1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, oeleSchedule.SC_EndingAt.Hour, oeleSchedule.SC_EndingAt.Minute, oeleSchedule.SC_EndingAt.Second);
                            dt2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, oeleSchedule.SC_StartingAt.Hour, oeleSchedule.SC_StartingAt.Minute, oeleSchedule.SC_StartingAt.Second);
                            ts1 = dt1 - dt2;
                            // Same midnight wrap as in the monthly case.
                            if (ts1 < TimeSpan.Zero) ts1 = ts1.Add(TimeSpan.FromDays(1));
                            wt1.Repetition.Duration = ts1;
                        }


                        // As in the monthly case, the end boundary is applied only when the
                        // element has one.
                        if (oeleSchedule.SC_HasEndBoundary)
                        {
                            wt1.EndBoundary = oeleSchedule.SC_EndBoundary;
                        }
                        td.Triggers.Add(wt1);
                        Ret = true;
                        break;



                    case clsSchedules.Frequency.Daily:

                        // Built with a one-day interval, which SC_RecurEvery replaces below.
                        DailyTrigger dt = new DailyTrigger(1);
                        dt.Enabled = true;
                        if (oeleSchedule.SC_OccursOnce)
                        {
                            dt.StartBoundary = new DateTime(oeleSchedule.SC_StartBoundary.Year, oeleSchedule.SC_StartBoundary.Month, oeleSchedule.SC_StartBoundary.Day, oeleSchedule.SC_OccursOnceAtTime.Hour, oeleSchedule.SC_OccursOnceAtTime.Minute, oeleSchedule.SC_OccursOnceAtTime.Second);
                        }
                        else
                        {
                            dt.StartBoundary = new DateTime(oeleSchedule.SC_StartBoundary.Year, oeleSchedule.SC_StartBoundary.Month, oeleSchedule.SC_StartBoundary.Day, oeleSchedule.SC_StartingAt.Hour, oeleSchedule.SC_StartingAt.Minute, oeleSchedule.SC_StartingAt.Second);
                            switch (oeleSchedule.SC_OccursEveryUnits)
                            {
                                case clsSchedules.Units.Hour:
                                    dt.Repetition.Interval = TimeSpan.FromHours(oeleSchedule.SC_OccursEveryCounter);
                                    break;

                                case clsSchedules.Units.Minute:
                                    dt.Repetition.Interval = TimeSpan.FromMinutes(oeleSchedule.SC_OccursEveryCounter);
                                    break;

                                case clsSchedules.Units.Seconds:
                                    dt.Repetition.Interval = TimeSpan.FromSeconds(oeleSchedule.SC_OccursEveryCounter);
                                    break;
                            }

                            DateTime dt1;
                            DateTime dt2;
                            TimeSpan ts1;

                            // Same repetition window as the monthly and weekly cases: 08:00 to
                            // 18:30 gives 10:30, and it wraps past midnight.
                            dt1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, oeleSchedule.SC_EndingAt.Hour, oeleSchedule.SC_EndingAt.Minute, oeleSchedule.SC_EndingAt.Second);
                            dt2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, oeleSchedule.SC_StartingAt.Hour, oeleSchedule.SC_StartingAt.Minute, oeleSchedule.SC_StartingAt.Second);
                            ts1 = dt1 - dt2;
                            if (ts1 < TimeSpan.Zero) ts1 = ts1.Add(TimeSpan.FromDays(1));
                            dt.Repetition.Duration = ts1;
                        }


                        if (oeleSchedule.SC_HasEndBoundary)
                        {
                            dt.EndBoundary = oeleSchedule.SC_EndBoundary;
                        }
                        // Example: SC_RecurEvery 3 runs the task on every third day counted from
                        // the start boundary.
                        dt.DaysInterval = oeleSchedule.SC_RecurEvery;
                        td.Triggers.Add(dt);
                        Ret = true;
                        break;


                }


                // Reached only when a trigger was added. The action and the registration come
                // after the switch, so all four trigger cases share them.
                if (Ret)
                {
                    ExecAction ea = new ExecAction();
                    // When the trigger fires, the task runs AC_Path with AC_Arguments in
                    // AC_WorkingDirectory.
                    ea.Arguments = oeleSchedule.AC_Arguments;
                    ea.Id = "AC_" + oeleSchedule.Name;
                    ea.Path = oeleSchedule.AC_Path;
                    ea.WorkingDirectory = oeleSchedule.AC_WorkingDirectory;
                    td.Actions.Add(ea);
                    // Registered in the root folder under "UDBT_" plus Name, the same name Delete
                    // looks for.
                    ts.RootFolder.RegisterTaskDefinition("UDBT_" + oeleSchedule.Name, td);
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception, from the library or from the scheduler, is dropped and reduced to
                // false.
                return false;
            }
        }
    }

    /// <summary>
    /// Removes the task that Add registered for this element by looking up "UDBT_" plus Name in the
    /// root folder. It returns false if the delete throws and true otherwise.
    /// </summary>
    public static bool Delete(clsSchedules.eleSchedule oeleSchedule)
    {
        using (TaskService ts = new TaskService())
        {
            try
            {
                ts.RootFolder.DeleteTask("UDBT_" + oeleSchedule.Name);
            }
            catch (Exception)
            {
                // The exception itself is dropped, so callers only see false.
                return false;
            }
            return true;
        }
    }

    #endregion
}
