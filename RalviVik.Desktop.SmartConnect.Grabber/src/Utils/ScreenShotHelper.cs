using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using RalviVik.WindowsApi;

namespace RalviVik.Desktop.SmartConnect.Grabber.Utils
{
    /// <summary>
    /// Screenshots of a window as it shows on the screen.
    /// </summary>
    public static class ScreenShotHelper
    {
        /// <summary>
        /// Waits the given milliseconds for the window to settle (after it was brought to the front), then copies
        /// its screen area.
        /// </summary>
        public static Bitmap CaptureWindow(this IntPtr hWnd, int delayMilliseconds)
        {
            if (delayMilliseconds > 0)
                Thread.Sleep(delayMilliseconds);
            RECT rect;
            if (!UserAPI.GetWindowRect(hWnd, out rect))
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            var bitmap = new Bitmap(Math.Max(1, rect.right - rect.left), Math.Max(1, rect.bottom - rect.top));
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(rect.left, rect.top, 0, 0, bitmap.Size);
            }
            return bitmap;
        }
    }
}
