using System;

namespace Zenvivik.Controls
{
    /// <summary>
    /// Class for Clipboard event
    /// </summary>
    class ClipboardEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Get or set the clipboard text.
        /// </summary>
        public string ClipBoardText { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// cosntructor intialize's clip board text
        /// </summary>
        /// <param name="clipboardText"></param>
        public ClipboardEventArgs(string clipboardText)
        {
            // The text is stored as given. Null or empty text is not rejected here.
            ClipBoardText = clipboardText;
        }
        #endregion
    }
}
