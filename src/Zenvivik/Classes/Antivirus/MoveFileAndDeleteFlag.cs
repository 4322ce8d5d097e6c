using System;
using System.IO;
using LogMaintainanance;

namespace Zenvivik.Classes.Antivirus
{
    class MoveFileAndDeleteFlag
    {
        public void CheckForRebootFile(string strFileName)
        {
            // A null destination with MOVEFILE_DELAY_UNTIL_REBOOT asks Windows to delete the file
            // at the next restart instead of now.
            if (!Native.MoveFileEx(strFileName, null, (int)Native.MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT))
            {
                ErrorLog.CreateLogFile("MoveFileAndDeleteFlag-CheckForRebootFile : Couldn't schedule a time for deletion");
            }
        }

        /// <summary>
        /// Deletes only the files directly in strPath. Subfolders are left alone.
        /// </summary>
        public void DeleteFromQuarantine(string strPath)
        {
            DirectoryInfo dif = new DirectoryInfo(strPath);

            foreach (FileInfo fi in dif.GetFiles())
            {
                try
                {
                    fi.Delete();
                }
                catch (Exception ex)
                {
                    // Only an IOException, such as a locked file, is scheduled for reboot
                    // deletion. Other errors, such as a denied access, are logged.
                    if (ex is IOException)
                    {
                        CheckForRebootFile(fi.FullName);
                    }
                    else
                    {
                        ErrorLog.CreateLogFile("MoveFileAndDeleteFlag-DeleteFromQuarantine" + ex.Message);
                    }
                    // A failure does not stop the loop, so the files after the failing one are
                    // still deleted.
                }
            }
        }

        public void RemoveFromQuarantine(string strFileName)
        {
            try
            {
                // File.Delete does not throw for a missing file. An access error is not an
                // IOException and is logged here.
                File.Delete(strFileName);
            }
            catch (Exception ex)
            {
                if (ex is IOException)
                {
                    CheckForRebootFile(strFileName);
                }
                else
                {
                    ErrorLog.CreateLogFile("MoveFileAndDeleteFlag-RemoveFromQuarantine" + ex.Message);
                }
            }
        }

        public void CopyFromQuarantine(string strSource, string strDestination)
        {
            try
            {
                File.Copy(strSource, strDestination);
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("MoveFileAndDeleteFlag-CopyFromQuarantine" + ex.Message);
            }
        }

        public void RestoreFromQuarantine(string strSource, string strDestination)
        {
                // Copy runs outside the try and does not overwrite. If the destination exists it
                // throws to the caller before the source is touched.
                File.Copy(strSource, strDestination);
                try
                {
                    File.Delete(strSource);
                }
                catch (IOException)
                {
                    CheckForRebootFile(strSource);
                }
        }
    }
}
