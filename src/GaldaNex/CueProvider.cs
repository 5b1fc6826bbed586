/*
 * Sets or clears the grey hint text that a WinForms text box shows while it is empty, using the
 * Win32 edit-control cue-banner message.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GaldaNex
{
    public static class CueProvider
    {
        private const int EM_SETCUEBANNER = 0x1501;

        public static void SetCue(TextBox textBox, string cue)
        {
            // A wParam of 0 hides the hint while the box has focus.
            SendMessage(textBox.Handle, CueProvider.EM_SETCUEBANNER, 0, cue);
        }

        public static void ClearCue(TextBox textBox)
        {
            SendMessage(textBox.Handle, CueProvider.EM_SETCUEBANNER, 0, string.Empty);
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);
    }
}
