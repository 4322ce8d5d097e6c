// Stand-in for System.Management (WMI), which runs only on Windows: Mono's own
// ManagementEventWatcher throws NotImplementedException. Only the members AVStrike calls are
// here. Start polls this machine's processes and raises an __InstanceCreationEvent whose
// TargetInstance is a Win32_Process object for each process that appears.

#region Namespaces

using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

#endregion

namespace System.Management
{
    /// <summary>
    /// Handles an event that a ManagementEventWatcher received.
    /// </summary>
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    /// <summary>
    /// Carries the received event object.
    /// </summary>
    public class EventArrivedEventArgs : EventArgs
    {
        public EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; private set; }
    }

    /// <summary>
    /// The path of a WMI object; only its class name is kept.
    /// </summary>
    public class ManagementPath
    {
        public string ClassName { get; set; }
    }

    /// <summary>
    /// A WMI object: its class and its properties by name.
    /// </summary>
    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties;

        public ManagementBaseObject(string className, Dictionary<string, object> properties)
        {
            ClassPath = new ManagementPath { ClassName = className };
            this.properties = properties;
        }

        public ManagementPath ClassPath { get; private set; }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }

    /// <summary>
    /// An event query in a query language.
    /// </summary>
    public class EventQuery
    {
        public string QueryLanguage { get; set; }

        public string QueryString { get; set; }
    }

    /// <summary>
    /// Watches for process creation and raises EventArrived on its own thread.
    /// </summary>
    public class ManagementEventWatcher
    {
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);

        public ManagementEventWatcher()
        {
            Query = new EventQuery();
        }

        public event EventArrivedEventHandler EventArrived;

        public EventQuery Query { get; private set; }

        /// <summary>
        /// Polls the process list every WITHIN seconds of the query (1 where it names none).
        /// </summary>
        public void Start()
        {
            Match within = Regex.Match(Query.QueryString ?? "", @"WITHIN\s+(\d+)", RegexOptions.IgnoreCase);
            int interval = (within.Success ? int.Parse(within.Groups[1].Value) : 1) * 1000;
            HashSet<int> known = new HashSet<int>();
            foreach (Diagnostics.Process process in Diagnostics.Process.GetProcesses())
            {
                known.Add(process.Id);
            }
            stopped.Reset();
            Thread poller = new Thread(delegate ()
            {
                while (!stopped.WaitOne(interval))
                {
                    foreach (Diagnostics.Process process in Diagnostics.Process.GetProcesses())
                    {
                        ManagementBaseObject creation = known.Add(process.Id) && EventArrived != null ? CreationEvent(process) : null;
                        if (creation != null)
                        {
                            EventArrived(this, new EventArrivedEventArgs(creation));
                        }
                    }
                }
            });
            poller.IsBackground = true;
            poller.Start();
        }

        public void Stop()
        {
            stopped.Set();
        }

        /// <summary>
        /// Builds the creation event of a process, or returns null where it has ended before its name is read.
        /// </summary>
        private static ManagementBaseObject CreationEvent(Diagnostics.Process process)
        {
            string path = null;
            string name;
            try
            {
                path = process.MainModule.FileName;
            }
            catch (Exception)
            {
                // A process that has ended, or that belongs to another user, keeps no readable path.
            }
            try
            {
                name = path != null ? Path.GetFileName(path) : process.ProcessName;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            Dictionary<string, object> win32Process = new Dictionary<string, object>();
            win32Process["Name"] = name;
            win32Process["ProcessId"] = (uint)process.Id;
            win32Process["ExecutablePath"] = path;
            Dictionary<string, object> creation = new Dictionary<string, object>();
            creation["TargetInstance"] = new ManagementBaseObject("Win32_Process", win32Process);
            return new ManagementBaseObject("__InstanceCreationEvent", creation);
        }
    }
}
