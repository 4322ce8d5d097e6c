#region Namespaces

using System.Management;

#endregion

namespace WMI.Win32
{
    /// <summary>
    /// Wraps a WMI Win32_Process object.
    /// </summary>
    public class Process
    {
        #region Declaration

        /// <summary>
        /// The Win32_Process object.
        /// </summary>
        private readonly ManagementBaseObject process;

        #endregion

        #region Constructor

        public Process(ManagementBaseObject process)
        {
            this.process = process;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The executable's file name.
        /// </summary>
        public string Name
        {
            get { return (string)process["Name"]; }
        }

        /// <summary>
        /// The executable's full path, or null where it cannot be read.
        /// </summary>
        public string ExecutablePath
        {
            get { return (string)process["ExecutablePath"]; }
        }

        #endregion
    }
}
