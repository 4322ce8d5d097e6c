using System;
using LogMaintainanance;
using System.Management;
using Zenvivik.Classes.Common;
using WMI.Win32;

namespace Zenvivik.Classes.RealTimeScan
{
    /// <summary>
    /// Class for process Watcher
    /// </summary>
    public class ProcessWatcher : ManagementEventWatcher
    {
        /// <summary>
        /// the event that should be raised after receiving an event of new process creation
        /// </summary>
        public event ProcessEventHandler ProcessCreated;

        /// <summary>
        /// WITHIN 1 makes WMI poll for changes every second. The operation class matches creation,
        /// deletion and modification alike, so the handler filters by class name.
        /// </summary>
        private static readonly string processEventQuery = "SELECT * FROM \r\n             __InstanceOperationEvent WITHIN 1 WHERE TargetInstance ISA 'Win32_Process'";

        /// <summary>
        /// Contructor intilializes watcher
        /// </summary>
        public ProcessWatcher()
        {
            // This only sets up the query and handler. No events arrive until Start is called.
            Init();
        }

        /// <summary>
        /// to initialize watcher instance
        /// </summary>
        private void Init()
        {
            try
            {
                Query.QueryLanguage = "WQL";
                Query.QueryString = processEventQuery;
                this.EventArrived += new EventArrivedEventHandler(watcher_EventArrived);
                
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("ProcessWatcher-Init"+ex.Message);
            }
        }

        void watcher_EventArrived(object sender, EventArrivedEventArgs e)
        {

            try
            {

                // here is the event name
                string newEvent = e.NewEvent.ClassPath.ClassName;

                // The process object is built for every kind of event, before the creation check
                // below.
                var newProcess = new Process(e.NewEvent["TargetInstance"] as ManagementBaseObject);

                // if it is an new instance event then raise the event  
                if (newEvent == "__InstanceCreationEvent" && ProcessCreated != null)
                {
                    // Subscribers run on the WMI event thread, not the UI thread.
                    ProcessCreated(newProcess);
                }


            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("ProcessWatcher-watcher_EventArrived"+ex.Message);
            }
        }
    }
}
