/*
 * Holds Win32 message ids and P/Invoke declarations for reading and setting a window's scrollbar
 * position.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BrimeFen
    {
    public class User32
    {

        public const int WM_VSCROLL = 277; 
        public const int WM_MOUSEWHEEL = 522; 

        /// <summary>
        /// Orientation.Horizontal and Orientation.Vertical are 0 and 1, which match the Win32
        /// horizontal and vertical scrollbar ids that nBar expects.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetScrollPos(IntPtr hWnd, Orientation nBar);

        [DllImport("user32.dll")]
        public static extern int SetScrollPos(IntPtr hWnd, Orientation nBar, int nPos, bool bRedraw);
    }
}
