/*
 * Shows or hides one scroll bar of a ListView through the Win32 ShowScrollBar call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LogMaintainanance;

namespace Zenvivik.Classes.WindowsOperation
{
   public class ListViewScrollOperation
    {
        private const uint SB_HORZ = 0x00000000;
        private const uint SB_VERT = 0x00000001;
        private const uint ESB_DISABLE_BOTH = 0x00000003;
        private const uint ESB_ENABLE_BOTH = 0x00000000;

        [DllImport("user32.dll")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

        public void HideHorizontalScrollBar(ListView lv, int value,bool isNeeded)
        {
            try
            {
                // value picks the bar, 0 for horizontal or 1 for vertical as in SB_HORZ and
                // SB_VERT, and isNeeded false hides it. The bool result is ignored, so a failed
                // call goes unnoticed.
                ShowScrollBar(lv.Handle, value, isNeeded);
            }
            catch (Exception ex)
            {
                LogMaintainanance.ErrorLog.CreateLogFile("ListViewScrollOperation-HideHorizontalScrollBar" + ex.Message);
            }
        }
    }
}
