/*
 * Builds the default scan settings in memory: folders and file extensions to skip, extensions to
 * skip when hashing files, and temporary and cache folders to include. The four collections are
 * marked XmlIgnore, so XML serialization neither writes nor reads them. Each new instance gets
 * them again from the constructor. A static helper also shows a splash screen with timed status
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Common.Extension;
using System.Xml.Serialization;

namespace Zenvivik.Classes.Antivirus
{
    public class AntivirusSettings
    {
        [XmlIgnore]
        public StringCollection excludedDirs;

        [XmlIgnore]
        public StringCollection excludedFileTypes;

        [XmlIgnore]
        public StringCollection includedFolders;

		[XmlIgnore]
		public StringCollection excludeFilesListForHashFiles;

        public AntivirusSettings()
        {
            // Every collection is built inside one try, so an exception leaves the collections
            // after the failing step null, with only a log entry.
            try
            {
                excludedDirs = new StringCollection();
                excludedDirs.Add(Application.StartupPath);

                excludedFileTypes = new StringCollection();
                string strall = ".dbx\r\n.tbb\r\n.pst\r\n.dat\r\n.log\r\n.evt\r\n.nsf\r\n.ntf\r\n.chm";
                // Splitting on '\n' leaves a '\r' at the end of every entry but the last, for
                // example ".dbx\r" but ".chm". The Trim('\r') extension call from Common.Extension
                // is applied to the whole list before copying.
                List<string> astr = new List<string>(strall.Split('\n'));
                excludedFileTypes.AddRange(astr.Trim('\r').ToArray());

				excludeFilesListForHashFiles = new StringCollection();
				// Holds the nine extensions above plus five more, fourteen in all.
				string strexcludeFilesListForHashFiles = ".dbx\r\n.tbb\r\n.pst\r\n.dat\r\n.log\r\n.evt\r\n.nsf\r\n.ntf\r\n.chm\r\n.sys\r\n.doc\r\n.txt\r\n.xls\r\n.docx";
				List<string> astrexcludeFilesListForHashFiles = new List<string>(strexcludeFilesListForHashFiles.Split('\n'));
				excludeFilesListForHashFiles.AddRange(astrexcludeFilesListForHashFiles.Trim('\r').ToArray());

                includedFolders = new StringCollection();
                // GetEnvironmentVariable returns null when TEMP is not set for that target, and
                // StringCollection accepts null, so such an entry is added as null.
                includedFolders.Add(Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.User));
                includedFolders.Add(Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.Machine));
                includedFolders.Add(Environment.GetFolderPath(Environment.SpecialFolder.Recent));
                includedFolders.Add(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache));                
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("AntivirusSettings-AntivirusSettings" + ex.Message);
            }
        }

        /// <summary>
        /// Returns one empty string, so Count is 1, not 0; excludedfolders does the same.
        /// </summary>
        public List<string> excludedfiles()
        {
            List<string> lstfiles = new List<string>();
            lstfiles.Add("");
            return lstfiles;
        }

        public List<string> excludedfolders()
        {
            List<string> lstfolders = new List<string>();
            lstfolders.Add("");
            return lstfolders;
        }

        /// <summary>
        /// Blocks the calling thread for 500 + 2000 + 3000 = 5500 ms in total before closing the
        /// splash form.
        /// </summary>
        public static void ShowSplashScreeen()
        {
            // Show the SplashScreen form.
            SplashScreen.SplashScreen.ShowSplashScreen();

            // While the SplashScreen form is displayed, do
            // some simulated initializations.
            SplashScreen.SplashScreen.SetStatus("Load Threads");
            System.Threading.Thread.Sleep(500);

            SplashScreen.SplashScreen.SetStatus("Initializing Modules");
            System.Threading.Thread.Sleep(2000);

            SplashScreen.SplashScreen.SetStatus("Checking Product Activation");
            System.Threading.Thread.Sleep(3000);
            // Close the form.
            SplashScreen.SplashScreen.CloseForm();
        }
    }
}
