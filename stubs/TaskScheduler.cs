// Stand-in for Business.TaskScheduler, the wrapper of the Windows Task Scheduler, which these
// machines lack. Only the members AVStrike calls are here. Tasks are kept as "Name=value" text
// files, one a task, in the Tasks folder of the user's local application data.

#region Namespaces

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

#endregion

namespace Business.TaskScheduler
{
    /// <summary>
    /// Days a weekly trigger runs on.
    /// </summary>
    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 0x1,
        Monday = 0x2,
        Tuesday = 0x4,
        Wednesday = 0x8,
        Thursday = 0x10,
        Friday = 0x20,
        Saturday = 0x40
    }

    /// <summary>
    /// How a task runs.
    /// </summary>
    [Flags]
    public enum TaskFlags
    {
        RunOnlyIfLoggedOn = 0x2000
    }

    /// <summary>
    /// Runs a task at a time of day on the given days of each week.
    /// </summary>
    public class WeeklyTrigger
    {
        public WeeklyTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek)
        {
            StartHour = hour;
            StartMinute = minutes;
            WeekDays = daysOfTheWeek;
        }

        public short StartHour { get; private set; }

        public short StartMinute { get; private set; }

        public DaysOfTheWeek WeekDays { get; private set; }
    }

    /// <summary>
    /// The triggers of a task.
    /// </summary>
    public class TriggerList : List<WeeklyTrigger>
    {
    }

    /// <summary>
    /// A scheduled task; Save writes it to the scheduler.
    /// </summary>
    public class Task
    {
        private readonly string file;

        internal Task(string file)
        {
            this.file = file;
            Triggers = new TriggerList();
        }

        public string AccountName { get; private set; }

        public string ApplicationName { get; set; }

        public string Comment { get; set; }

        public string Creator { get; set; }

        public TaskFlags Flags { get; set; }

        public int IdleWaitDeadlineMinutes { get; set; }

        public int IdleWaitMinutes { get; set; }

        public TimeSpan MaxRunTime { get; set; }

        public string Parameters { get; set; }

        public ProcessPriorityClass Priority { get; set; }

        public TriggerList Triggers { get; private set; }

        public string WorkingDirectory { get; set; }

        /// <summary>
        /// Sets the account the task runs as; no password is kept.
        /// </summary>
        public void SetAccountInformation(string accountName, string password)
        {
            AccountName = accountName;
        }

        public void Save()
        {
            List<string> lines = new List<string>();
            foreach (PropertyInfo property in typeof(Task).GetProperties())
            {
                if (property.Name != "Triggers")
                {
                    lines.Add(property.Name + "=" + property.GetValue(this));
                }
            }
            foreach (WeeklyTrigger trigger in Triggers)
            {
                lines.Add("WeeklyTrigger=" + trigger.StartHour + " " + trigger.StartMinute + " " + (short)trigger.WeekDays);
            }
            File.WriteAllLines(file, lines);
        }

        internal static Task Load(string file)
        {
            Task task = new Task(file);
            foreach (string line in File.ReadAllLines(file))
            {
                string name = line.Substring(0, line.IndexOf('='));
                string value = line.Substring(name.Length + 1);
                if (name == "WeeklyTrigger")
                {
                    string[] parts = value.Split(' ');
                    task.Triggers.Add(new WeeklyTrigger(short.Parse(parts[0]), short.Parse(parts[1]), (DaysOfTheWeek)short.Parse(parts[2])));
                    continue;
                }
                PropertyInfo property = typeof(Task).GetProperty(name);
                Type type = property.PropertyType;
                property.SetValue(task, type.IsEnum ? Enum.Parse(type, value) : type == typeof(TimeSpan) ? TimeSpan.Parse(value) : Convert.ChangeType(value, type));
            }
            return task;
        }
    }

    /// <summary>
    /// The scheduler's folder of tasks.
    /// </summary>
    public class ScheduledTasks
    {
        private static readonly string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Tasks");

        public ScheduledTasks()
        {
            Directory.CreateDirectory(folder);
        }

        public string[] GetTaskNames()
        {
            string[] names = Directory.GetFiles(folder, "*.job");
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = Path.GetFileNameWithoutExtension(names[i]);
            }
            return names;
        }

        /// <summary>
        /// A new task of that name; it is written by its Save. A name in use throws.
        /// </summary>
        public Task CreateTask(string name)
        {
            if (File.Exists(TaskFile(name)))
            {
                throw new ArgumentException("A task named '" + name + "' exists already.");
            }
            return new Task(TaskFile(name));
        }

        /// <summary>
        /// The saved task of that name, or null where there is none.
        /// </summary>
        public Task OpenTask(string name)
        {
            return File.Exists(TaskFile(name)) ? Task.Load(TaskFile(name)) : null;
        }

        public bool DeleteTask(string name)
        {
            if (!File.Exists(TaskFile(name)))
            {
                return false;
            }
            File.Delete(TaskFile(name));
            return true;
        }

        private static string TaskFile(string name)
        {
            return Path.Combine(folder, name + ".job");
        }
    }
}
