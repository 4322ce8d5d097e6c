/*
 * Rebuilds a scan schedule as a set of weekly triggers at the current hour and minute. AddNewTask
 * stores the caller's trigger list in Triggers and calls CreateTrigger. CreateTrigger empties that
 * list and refills it by the saved AntScanFrequency: 0 gives one trigger for each of the seven
 * days, and any other value gives one trigger on today's weekday. Errors are logged, not rethrown,
 * so a caller gets no sign of failure.
 */
using System;
using Business.TaskScheduler;
using System.Windows.Forms;
using LogMaintainanance;

namespace Zenvivik.Classes.TaskScheduler
{
    class AddTask
    {
        /// <summary>
        /// The list every method here writes into; it must be set, by AddNewTask or directly,
        /// before CreateTrigger runs.
        /// </summary>
        public TriggerList Triggers { get; set; }

        public void AddNewTask(TriggerList triggers)
        {
            try
            {
                this.Triggers = triggers;
                CreateTrigger();
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("AddTask-AddNewTask"+ex.Message);
            }
        }

        public void CreateTrigger()
        {
            // Clear sits outside the try, so a null Triggers throws out of CreateTrigger;
            // AddNewTask catches and logs that, but a direct call does not.
            this.Triggers.Clear();
            try
            {
                if (AVStrike.Properties.Settings.Default.AntScanFrequency == 0)
                {
                    TriggerDaily();
                }
                else
                {
                    TriggerWeekly();
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("AddTask-CreateTrigger" + ex.Message);
            }
        }

        public void TriggerWeekly()
        {
            // DayOfWeek.ToString gives the enum member name whatever the culture, and the case
            // labels compare against those names.
            string dt = DateTime.Now.DayOfWeek.ToString();
            DateTime d = DateTime.Now;
            // Formatting to HH:mm and parsing back drops the seconds: at 14:37:52 the trigger gets
            // hour 14, minute 37. These lines are outside the try, so a failure here reaches
            // CreateTrigger's catch.
            string time = d.ToString("HH:mm");
            DateTime date = DateTime.ParseExact(time, "HH:mm", null);

            try
            {
                switch (dt)
                {
                    case "Sunday":
                        Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Sunday));
                        break;
                    case "Monday":
                        Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Monday));
                        break;
                    case "Tuesday":
                        Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Tuesday));
                        break;
                    case "Wednesday":
                        Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Wednesday));
                        break;
                    case "Thursday":
                        Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Thursday));
                        break;
                    case "Friday":
                        Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Friday));
                        break;
                    case "Saturday":
                        Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Saturday));
                        break;
                    default:
                        Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Sunday));
                        break;
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("AddTask-TriggerWeekly" + ex.Message);
            }
        }

        public void TriggerDaily()
        {
            try
            {
                DateTime d = DateTime.Now;
                string time = d.ToString("HH:mm");
                DateTime date = DateTime.ParseExact(time, "HH:mm", null);
                // Seven weekly triggers, one per day at the same time, make up the daily schedule,
                // so the task fires once each day.
                Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Sunday));
                Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Monday));
                Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Tuesday));
                Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Wednesday));
                Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Thursday));
                Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Friday));
                Triggers.Add(new WeeklyTrigger((short)date.Hour, (short)date.Minute, DaysOfTheWeek.Saturday));
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("AddTask-TriggerDaily" + ex.Message);
            }
        }
    }
}
