using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace RalviVik.WindowsApi.Utils
{
    /// <summary>
    /// Snapshot of a window: its handle, title, screen rectangle and the client area's place
    /// inside the window.
    /// </summary>
    public class WindowInformation
    {
        public IntPtr hWnd { get; private set; }

        public string Title { get; private set; }

        /// <summary>
        /// The window's rectangle in screen coordinates.
        /// </summary>
        public RECT BoundingBox { get; private set; }

        /// <summary>
        /// The client area in window coordinates: left and top are its offset from the window's
        /// top-left corner.
        /// </summary>
        public RECT ClientArea { get; private set; }

        public int Width
        {
            get { return BoundingBox.right - BoundingBox.left; }
        }

        public int Height
        {
            get { return BoundingBox.bottom - BoundingBox.top; }
        }

        public static WindowInformation Create(IntPtr hWnd)
        {
            RECT window;
            UserAPI.GetWindowRect(hWnd, out window);

            RECT client;
            UserAPI.GetClientRect(hWnd, out client);
            var origin = new Point(0, 0);
            UserAPI.ClientToScreen(hWnd, ref origin);

            return new WindowInformation
            {
                hWnd = hWnd,
                Title = UserAPI.GetWindowText(hWnd),
                BoundingBox = window,
                ClientArea = new RECT
                {
                    left = origin.X - window.left,
                    top = origin.Y - window.top,
                    right = origin.X - window.left + client.right,
                    bottom = origin.Y - window.top + client.bottom
                }
            };
        }

        public static IEnumerable<WindowInformation> Create(IEnumerable<IntPtr> hWnds)
        {
            return hWnds.Select(Create).ToList();
        }
    }
}
