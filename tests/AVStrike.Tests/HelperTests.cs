/*
 * Exercises the non-visual helpers against the real file system, registry, processes and settings:
 * logging, process watching, run-at-logon entries, hashing, file encoding, quarantine file moves,
 * scan defaults and scheduled scan tasks. Each test works in its own temporary folders or under
 * unique names. Global changes, such as registry values, file flags and the saved scan frequency,
 * are undone either in the test's own later steps or in a finally block. Log checks count lines
 * before and after a call, so earlier output does not matter. Some tests start sleep and chattr
 * and expect /usr/bin/sleep, so the host must have those commands.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Business.TaskScheduler;
using Common;
using Microsoft.Win32;
using Xunit;
using Zenvivik.Classes;
using Zenvivik.Classes.Antivirus;
using Zenvivik.Classes.RealTimeScan;
using Zenvivik.Classes.TaskScheduler;
using static AVStrike.Tests.TestSupport;

namespace AVStrike.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so every test gets its own
        /// ApplicationProperties.
        /// </summary>
        private readonly ApplicationProperties properties = new ApplicationProperties();

        [Fact]
        public void EachLogCallAddsOneLine()
        {
            // The GUID marker ties the checked lines to this run even when the log already holds
            // older output.
            string marker = Guid.NewGuid().ToString();
            int before = LogLines().Length;
            LogMaintainanance.ErrorLog.CreateLogFile("Test-Log" + marker);
            CLogger.WriteLog(ELogLevel.ERROR, "Error:\r\n" + marker + "\r\nat line");
            string[] lines = LogLines();
            // Exactly two new lines are expected, so the message's embedded line breaks must not
            // produce extra log lines.
            Assert.Equal(before + 2, lines.Length);
            Assert.EndsWith("Test-Log" + marker, lines[before]);
            Assert.Contains("ERROR Error:", lines[before + 1]);
            Assert.Contains(marker, lines[before + 1]);
        }

        [Fact]
        public void WatcherRaisesProcessCreatedForANewProcess()
        {
            List<WMI.Win32.Process> created = new List<WMI.Win32.Process>();
            // The check and the handler both lock the list because events may arrive on another
            // thread while the test polls.
            Func<bool> sleepSeen = () => { lock (created) return created.Any(p => p.Name == "sleep" && p.ExecutablePath == "/usr/bin/sleep"); };
            ProcessWatcher watcher = new ProcessWatcher();
            watcher.ProcessCreated += proc => { lock (created) created.Add(proc); };
            watcher.Start();
            using (Process.Start("sleep", "5"))
            {
                // Polls up to 50 times at 100 ms, about the 5 seconds the sleep process lives, and
                // stops as soon as the process is seen.
                for (int i = 0; i < 50 && !sleepSeen(); i++)
                {
                    Thread.Sleep(100);
                }
            }
            // The watcher is stopped before the assertion, so a failure does not leave it running.
            watcher.Stop();
            Assert.True(sleepSeen());
        }

        [Fact]
        public void RunAtLogonRegistryValueIsWrittenThenRemoved()
        {
            const string run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            // Creating the Run key first makes sure OpenSubKey below returns a key rather than
            // null on a fresh registry.
            Registry.CurrentUser.CreateSubKey(run).Dispose();
            properties.SetStartupInRegistry(true);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
            {
                // Enabling writes a value named AVStrike holding the executable path, and
                // disabling must remove that value.
                Assert.Equal(Application.ExecutablePath, key.GetValue("AVStrike"));
            }
            properties.SetStartupInRegistry(false);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
            {
                Assert.Null(key.GetValue("AVStrike"));
            }
        }

        [Fact]
        public void RunAtLogonShortcutIsSavedThenDeleted()
        {
            string folder = TempFolder();
            string shortcut = Path.Combine(folder, "AVStrike.lnk");
            properties.SetStartupInAppData(folder, true);
            // The shortcut is read as plain text lines, with each field written as name=value.
            string[] fields = File.ReadAllLines(shortcut);
            Assert.Contains("TargetPath=" + Application.ExecutablePath, fields);
            Assert.Contains("WorkingDirectory=" + Application.StartupPath, fields);
            Assert.Contains("Description=AVStrike Antivirus for Windows", fields);
            properties.SetStartupInAppData(folder, false);
            Assert.False(File.Exists(shortcut));
        }

        [Fact]
        public void HashIsLowerCaseHexOrEmptyForAMissingFile()
        {
            string file = Path.Combine(TempFolder(), "abc.txt");
            File.WriteAllText(file, "abc");
            // The expected value is the lowercase hex MD5 digest of the three bytes "abc".
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", properties.MD5Hash(file));

            int before = LogLines().Length;
            // A missing file gives an empty string instead of throwing. It also adds exactly one
            // log line tagged with the class and method name.
            Assert.Equal("", properties.MD5Hash(file + ".missing"));
            Assert.Contains("ApplicationProperties-MD5Hash", LogLines().Skip(before).Single());
        }

        [Fact]
        public void XorEncodingTwiceGivesTheInputBack()
        {
            string folder = TempFolder();
            byte[] input = { 0x00, 0x41, 0x99, 0xFF };
            File.WriteAllBytes(Path.Combine(folder, "in"), input);
            properties.FileEncryption(Path.Combine(folder, "in"), Path.Combine(folder, "enc"));
            // The expected bytes pin the encoding exactly. Inputs 0x00 and 0x99 map to each other,
            // so running the same transform twice must return the input, as the next step checks.
            Assert.Equal(new byte[] { 0x99, 0xD8, 0x00, 0x66 }, File.ReadAllBytes(Path.Combine(folder, "enc")));
            properties.FileEncryption(Path.Combine(folder, "enc"), Path.Combine(folder, "dec"));
            Assert.Equal(input, File.ReadAllBytes(Path.Combine(folder, "dec")));
        }

        [Fact]
        public void QuarantineDeletesCopiesAndRestoresFiles()
        {
            MoveFileAndDeleteFlag quarantine = new MoveFileAndDeleteFlag();
            string folder = TempFolder();
            // A second temporary folder keeps the restored file out of the folder whose contents
            // are checked later.
            string restored = Path.Combine(TempFolder(), "restored");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a"), "a");
            File.WriteAllText(Path.Combine(folder, "b"), "b");

            quarantine.CopyFromQuarantine(Path.Combine(folder, "a"), Path.Combine(folder, "copy"));
            Assert.Equal("a", File.ReadAllText(Path.Combine(folder, "copy")));
            // Restore moves the file, so its source must be gone. The copy above left its source
            // in place.
            quarantine.RestoreFromQuarantine(Path.Combine(folder, "b"), restored);
            Assert.Equal("b", File.ReadAllText(restored));
            Assert.False(File.Exists(Path.Combine(folder, "b")));
            quarantine.RemoveFromQuarantine(Path.Combine(folder, "copy"));
            Assert.False(File.Exists(Path.Combine(folder, "copy")));
            // A file that cannot be deleted, the first one listed, leaves the others to be deleted.
            File.WriteAllText(Path.Combine(folder, "c"), "c");
            // At this point the folder holds only a and c, because b was moved out and copy was
            // removed.
            string locked = new DirectoryInfo(folder).GetFiles()[0].FullName;
            // The immutable flag makes deleting that file fail.
            Chattr("+i", locked);
            try
            {
                quarantine.DeleteFromQuarantine(folder);
                // Only the flagged file may remain, so one failed deletion must not stop the other
                // files being deleted.
                Assert.Equal(new[] { locked }, Directory.GetFiles(folder));
            }
            finally
            {
                // The flag is cleared in finally so the file can be cleaned up even when an
                // assertion fails.
                Chattr("-i", locked);
            }
            // DeleteFromQuarantine removes files only and leaves subfolders in place.
            Assert.True(Directory.Exists(Path.Combine(folder, "sub")));
        }

        private static void Chattr(string flag, string file)
        {
            // Waiting for chattr to exit makes sure the flag has changed before the test goes on.
            using (Process chattr = Process.Start("chattr", flag + " " + file))
            {
                chattr.WaitForExit();
            }
        }

        [Fact]
        public void RestoreOntoAnExistingFileThrowsBeforeTheSourceIsTouched()
        {
            string folder = TempFolder();
            File.WriteAllText(Path.Combine(folder, "source"), "source");
            File.WriteAllText(Path.Combine(folder, "destination"), "destination");
            // Restoring onto an existing destination must throw IOException and leave both files
            // with their original text.
            Assert.Throws<IOException>(() => new MoveFileAndDeleteFlag().RestoreFromQuarantine(Path.Combine(folder, "source"), Path.Combine(folder, "destination")));
            Assert.Equal("source", File.ReadAllText(Path.Combine(folder, "source")));
            Assert.Equal("destination", File.ReadAllText(Path.Combine(folder, "destination")));
        }

        [Fact]
        public void ScanDefaultsHoldTheProgramFolderAndTheTrimmedExtensions()
        {
            AntivirusSettings settings = new AntivirusSettings();
            // The only default excluded folder is the program's own startup folder.
            Assert.Equal(new[] { Application.StartupPath }, settings.excludedDirs.Cast<string>());
            Assert.Equal(new[] { ".dbx", ".tbb", ".pst", ".dat", ".log", ".evt", ".nsf", ".ntf", ".chm" }, settings.excludedFileTypes.Cast<string>());
            // The hash exclusion list must hold 14 entries, none with a carriage return left over
            // from splitting, and the last must be .docx.
            Assert.Equal(14, settings.excludeFilesListForHashFiles.Count);
            Assert.DoesNotContain(settings.excludeFilesListForHashFiles.Cast<string>(), ext => ext.Contains('\r'));
            Assert.Equal(".docx", settings.excludeFilesListForHashFiles[13]);
            Assert.Equal(4, settings.includedFolders.Count);
            // With nothing configured, both lists give one empty entry rather than an empty array.
            Assert.Equal(new[] { "" }, settings.excludedfiles());
            Assert.Equal(new[] { "" }, settings.excludedfolders());
        }

        [Fact]
        public void ScheduledScanIsCreatedSavedListedOpenedAndDeleted()
        {
            Business.TaskScheduler.Task task = ScanScheduleLogic.Create("/scan");
            // AddNewTask fills the task's trigger list from the saved scan frequency before Save
            // stores the task.
            new AddTask().AddNewTask(task.Triggers);
            ScanScheduleLogic.Save(task);

            string name = ScanScheduleLogic.strSetTaskName;
            Assert.StartsWith("AVStrike_scan_", name);
            // The generated name is also kept in the settings as AntTaskId.
            Assert.Equal(name, Properties.Settings.Default.AntTaskId);
            Assert.Single(ScanScheduleLogic.List());
            Business.TaskScheduler.Task saved = ScanScheduleLogic.Open(name);
            Assert.Equal(Application.ExecutablePath, saved.ApplicationName);
            Assert.Equal("/scan", saved.Parameters);
            // Seven triggers match the daily frequency 0, which the next test sets and leaves in
            // place.
            Assert.Equal(7, saved.Triggers.Count);

            // A restart takes the saved name, so the earlier run's task is still listed.
            Properties.Settings.Default.Reload();
            // Rerunning the type's static constructor repeats its start-up work, which must read
            // the name back from the reloaded settings.
            typeof(ScanScheduleLogic).TypeInitializer.Invoke(null, null);
            Assert.Equal(name, ScanScheduleLogic.strSetTaskName);
            Assert.Single(ScanScheduleLogic.List());

            ScanScheduleLogic.Delete(name);
            // After deletion, Open returns null and List is empty, so nothing from this run stays
            // scheduled.
            Assert.Null(ScanScheduleLogic.Open(name));
            Assert.Empty(ScanScheduleLogic.List());
        }

        [Fact]
        public void DailyScanTriggersEveryWeekdayWeeklyOnlyToday()
        {
            TriggerList triggers = new TriggerList();
            try
            {
                Properties.Settings.Default.AntScanFrequency = 0;
                DateTime before = DateTime.Now;
                new AddTask().AddNewTask(triggers);
                DateTime after = DateTime.Now;
                // 127 is 1+2+4+...+64, every day bit once. This matches the weekly case, which
                // maps each day to 1 shifted left by its DayOfWeek number.
                Assert.Equal(127, triggers.Sum(t => (int)t.WeekDays));
                // Each trigger starts at the current hour and minute. The minute read before and
                // the one read after the call are both accepted, in case the clock crosses a
                // minute boundary.
                Assert.All(triggers, t => Assert.Contains(t.StartHour * 60 + t.StartMinute, new[] { before.Hour * 60 + before.Minute, after.Hour * 60 + after.Minute }));

                Properties.Settings.Default.AntScanFrequency = 1;
                // The same list is reused, and the weekly call must leave a single trigger, so
                // AddNewTask replaces the list's contents rather than appending to them.
                new AddTask().AddNewTask(triggers);
                Assert.Equal((DaysOfTheWeek)(1 << (int)DateTime.Now.DayOfWeek), triggers.Single().WeekDays);
            }
            finally
            {
                // Resetting to 0 keeps the daily frequency for other tests.
                Properties.Settings.Default.AntScanFrequency = 0;
            }
        }
    }
}
