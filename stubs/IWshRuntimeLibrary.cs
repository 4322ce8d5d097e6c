// Stand-in for IWshRuntimeLibrary, the Windows Script Host COM library, which these machines
// lack. Only the members AVStrike calls are here: a shortcut's Save writes its fields into the
// file at its path as plain "Name=value" lines.

#region Namespaces

using System.IO;

#endregion

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// A shell link (.lnk).
    /// </summary>
    public interface IWshShortcut
    {
        string Arguments { get; set; }

        string Description { get; set; }

        string TargetPath { get; set; }

        int WindowStyle { get; set; }

        string WorkingDirectory { get; set; }

        void Save();
    }

    /// <summary>
    /// The scripting shell.
    /// </summary>
    public class WshShellClass
    {
        /// <summary>
        /// Returns a shortcut for the path; nothing is written until its Save.
        /// </summary>
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    /// <summary>
    /// A shortcut kept as text.
    /// </summary>
    internal class WshShortcut : IWshShortcut
    {
        private readonly string fullName;

        public WshShortcut(string fullName)
        {
            this.fullName = fullName;
        }

        public string Arguments { get; set; }

        public string Description { get; set; }

        public string TargetPath { get; set; }

        public int WindowStyle { get; set; }

        public string WorkingDirectory { get; set; }

        public void Save()
        {
            File.WriteAllLines(fullName, new string[]
            {
                "TargetPath=" + TargetPath,
                "Arguments=" + Arguments,
                "WorkingDirectory=" + WorkingDirectory,
                "WindowStyle=" + WindowStyle,
                "Description=" + Description
            });
        }
    }
}
