/*
 * Wraps the task scheduler library to create, find, open, save and delete the program's scheduled
 * scan task under one saved name. Create builds the task and stores its name in AntTaskId but does
 * not persist the task itself. The caller sets up the returned task and then passes it to Save.
 * List, Open and Delete each make a new ScheduledTasks instance and reach the task by name.
 * Failures are logged, and Create and Open then return null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Business.TaskScheduler;

namespace Zenvivik.Classes.TaskScheduler
{
    public class ScanScheduleLogic
    {
        #region PROPERTIES

		/// <summary>
		/// Evaluated once per process start. Create persists the name in AntTaskId, and a later run
		/// takes it from there to find its task; only when none is saved is a fresh GUID used.
		/// </summary>
		public static string strSetTaskName = string.IsNullOrEmpty(AVStrike.Properties.Settings.Default.AntTaskId)
			? string.Format("{0}_scan_{1}", Application.ProductName, Guid.NewGuid().ToString())
			: AVStrike.Properties.Settings.Default.AntTaskId;

        #endregion

        #region METHODS

        public static List<Business.TaskScheduler.Task> List()
        {
            ScheduledTasks s = new ScheduledTasks();
            // GetTaskNames runs before the try, so a failure there throws to the caller instead of
            // being logged.
            string[] list = s.GetTaskNames();
            List<Business.TaskScheduler.Task> returned = new List<Business.TaskScheduler.Task>();
            try
            {
                foreach (string str in list)
                {
                    // Case-insensitive substring match. It finds only tasks whose name contains
                    // the saved task name.
                    if (str.ToLower().Contains(strSetTaskName.ToLower()))
                    {
                        returned.Add(s.OpenTask(str));
                    }
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("ScanScheduleLogic-List"+ex.Message);
            }
            return returned;
        }

        /// <summary>
        /// strParameter becomes the argument string set on the task, with this executable as the
        /// application it starts.
        /// </summary>
        public static Business.TaskScheduler.Task Create(string strParameter)
        {
            try
            {
                ScheduledTasks s = new ScheduledTasks();
                Business.TaskScheduler.Task t = s.CreateTask(strSetTaskName);
                t.ApplicationName = Application.ExecutablePath;
                t.Parameters = strParameter;
                t.Comment = "";
                t.Creator = "";
				t.WorkingDirectory = Application.StartupPath;
                t.SetAccountInformation(Environment.UserName, null);
                t.Flags = TaskFlags.RunOnlyIfLoggedOn;
                // Idle wait is 10 minutes with a 20-minute deadline, and MaxRunTime is 50 hours.
                t.IdleWaitDeadlineMinutes = 20;
                t.IdleWaitMinutes = 10;
                t.MaxRunTime = new TimeSpan(50, 00, 00);
                t.Priority = System.Diagnostics.ProcessPriorityClass.Normal;
				// The name is written to settings and saved here, before the task itself is saved,
				// so the setting keeps the name even if Save later fails.
				AVStrike.Properties.Settings.Default.AntTaskId = strSetTaskName;
				AVStrike.Properties.Settings.Default.Save();
                return t;
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while scan schedule task creation.\r\nError:\r\n{0}", ex));
                // Callers must check for null; passing null to Save only throws inside it and gets
                // logged.
                return null;
            }
        }

        public static void Save(Business.TaskScheduler.Task task)
        {
            try
            {
                task.Save();
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while saving scan schedule task.\r\nError:\r\n{0}", ex));
            }
        }

        /// <summary>
        /// Open and Delete take any task name, not only strSetTaskName.
        /// </summary>
        public static Business.TaskScheduler.Task Open(string taskName)
        {
            try
            {
                ScheduledTasks st = new ScheduledTasks();
                return st.OpenTask(taskName);
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while opening scan schedule task '{0}'.\r\nError:\r\n{1}", taskName, ex));
                return null;
            }
        }

        public static void Delete(string taskName)
        {
            try
            {
                ScheduledTasks st = new ScheduledTasks();
                st.DeleteTask(taskName);
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while deletion scan schedule task '{0}'.\r\nError:\r\n{1}", taskName, ex));
            }
        }

        #endregion
    }
}
