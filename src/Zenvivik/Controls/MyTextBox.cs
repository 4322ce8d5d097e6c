/*
 * Catches paste messages on a Windows Forms text box and hands the clipboard text to Pasted
 * subscribers, passing every other message to the base handler.
 */
using System;
using LogMaintainanance;

namespace Zenvivik.Controls
{
    class MyTextBox : System.Windows.Forms.TextBox
    {
        private const int WM_PASTE = 770;

        public event EventHandler<ClipboardEventArgs> Pasted;

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                if (m.Msg == WM_PASTE)
                {
                    // The local copy keeps the null check and the call on the same subscriber
                    // list.
                    var handler = Pasted;
                    if (handler != null)
                    {
                        handler(this, new ClipboardEventArgs(System.Windows.Forms.Clipboard.GetText()));
                        // Returning skips base.WndProc, so the text is not inserted. With no
                        // subscribers, the paste goes on to the default handling.
                        return;
                    }
                }
                base.WndProc(ref m);
            }
            catch(Exception Ex)
            {
                ErrorLog.CreateLogFile("MyTextBox-WndProc" + Ex.Message); 
            }
        }
    }
}
