using System;
using RalviVik.WindowsApi;

namespace RalviVik.Desktop.SmartConnect.Grabber.Utils
{
    /// <summary>
    /// Window handling the SmartConnect runtime needs around a capture (user32).
    /// </summary>
    public static class WindowHelper
    {
        /// <summary>
        /// Restores a minimized window, then raises it and gives it the focus.
        /// </summary>
        public static void BringWindowToFront(this IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero)
                return;
            if (UserAPI.IsIconic(hWnd))
                UserAPI.ShowWindow(hWnd, UserAPI.ShowWindowCommands.Restore);
            UserAPI.BringWindowToTop(hWnd);
            UserAPI.SetForegroundWindow(hWnd);
        }

        public static System.Drawing.Rectangle ToRectangle(this RalviVik.WAFServices.DataContracts.Common.DWRectangle rect)
        {
            return new System.Drawing.Rectangle((int)rect.Left, (int)rect.Top, (int)rect.Width, (int)rect.Height);
        }
    }
}
