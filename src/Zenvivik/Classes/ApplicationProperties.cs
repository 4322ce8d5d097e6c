using System;
using System.Text;
using System.IO.Ports;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using IWshRuntimeLibrary;
using LogMaintainanance;

namespace Zenvivik.Classes
{
    /// <summary>
    /// Autostart registration, file hashing and XOR encoding for the application.
    /// </summary>
    public class ApplicationProperties
    {
        /// <summary>    
        /// This Function To Enable/Disable Anti-Virus Application Run on Start-Up
        /// </summary>
        /// <param name="blRealTimeScanOn">If True ON Else OFF</param>
        public void SetStartupInRegistry(bool blRealTimeScanOn)
        {
            try
            {
                // OpenSubKey returns null if the Run key is missing. The resulting exception is
                // caught and logged. HKCU makes the setting per user.
                RegistryKey prgKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

                if (blRealTimeScanOn)
                {
                    // The value name must stay identical to the one DeleteValue removes below.
                    prgKey.SetValue(Application.ProductName, Application.ExecutablePath);
                }
                else
                {
                    // false means no exception is raised when the value is already absent.
                    prgKey.DeleteValue(Application.ProductName, false);
                }
                prgKey.Close();
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("ApplicationProperties-SetStartupInRegistry" + ex.Message);
            }
        }

        /// <summary>
        /// Create And Delete Application ShortCut in Windows Start-Up Folder
        /// </summary>
        /// <param name="path">Windows Start-Up Folder PAth</param>
        /// <param name="val"> if Value True = ShortCut must be Create Else Delete ShortCut</param>
        public void SetStartupInAppData(string path, bool val)
        {
            try
            {
                if (val)
                {
                    WshShellClass wshShell = new WshShellClass();
                    IWshRuntimeLibrary.IWshShortcut MyShortcut;
                    // The shortcut file name must match the one deleted in the else branch.
                    MyShortcut = wshShell.CreateShortcut(path + "\\" + Application.ProductName + ".lnk") as IWshRuntimeLibrary.IWshShortcut;
                    MyShortcut.Arguments = "";
                    MyShortcut.TargetPath = Application.ExecutablePath;
                    // 1 is the normal, activated window style.
                    MyShortcut.WindowStyle = 1;
                    MyShortcut.Description = "AVStrike Antivirus for Windows";
                    MyShortcut.WorkingDirectory = Application.StartupPath;
                    MyShortcut.Save();
                }
                else
                {
                    File.Delete(path + "\\" + Application.ProductName + ".lnk");
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("ApplicationProperties-SetStartupInAppData" + ex.Message);
            }
        }

        /// <summary>
        /// Create MD5 Hash For Files
        /// </summary>
        /// <param name="strFilePath">Path of File to Create Hash</param>
        /// <returns></returns>
        public string MD5Hash(string strFilePath)
        {
            // Any failure returns an empty string, so callers must treat "" as "no hash".
            StringBuilder sb = new StringBuilder();
            MD5 md5 = new MD5CryptoServiceProvider();            
            try
            {
                
                // FileShare.Read lets others read during hashing, but opening fails if another
                // process holds the file for writing.
                // The using block closes the file even when reading it fails.
                using (FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    md5.ComputeHash(fs);
                }
                Byte[] hash = md5.Hash;
                
                for (int i = 0; i < hash.Length; i++)
                {
                    // "x2" emits two lowercase hex digits per byte, giving 32 characters for the
                    // 16-byte digest.
                    sb.Append(hash[i].ToString("x2"));
                }
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("ApplicationProperties-MD5Hash"+ex.Message);
            }

            return sb.ToString();
        }

        /// <summary>
        /// This Function helps to Encryption File with XOR Operator
        /// </summary>
        /// <param name="sourceFilePath">Source File Path</param>
        /// <param name="destinationFilePath">Destination File Path</param>
        public void FileEncryption(string sourceFilePath, string destinationFilePath)
        {
            try
            {
                byte[] toEncryptArray = File.ReadAllBytes(sourceFilePath);
                byte[] charArray = new byte[toEncryptArray.Length];
                for (int i = 0; i < toEncryptArray.Length; i++)
                {
                    // XOR with 0x99 is its own inverse, so running this on the output restores the
                    // input. Example: 0x41 ^ 0x99 = 0xD8. The result is always 0 to 255, so
                    // byte.Parse cannot overflow.
                    charArray[i] = byte.Parse(((toEncryptArray[i]) ^ 0x99).ToString());
                }

                File.WriteAllBytes(destinationFilePath, charArray);
            }
            catch (FileNotFoundException ex)
            {
                ErrorLog.CreateLogFile("ApplicationProperties-FileEncryption" + ex.Message);
            }
        }

    }
}
