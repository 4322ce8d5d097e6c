namespace Zenvivik.Classes.Common
{
    /// <summary>
    /// Handles a process event raised by ProcessWatcher.
    /// </summary>
    /// <param name="proc">The process the event is about.</param>
    public delegate void ProcessEventHandler(WMI.Win32.Process proc);
}
