/*
 * Turns the enumerators into lazy handle sequences and filters them down to windows a user would
 * see. Each method builds a fresh enumerator when iterated, so the window tree is read while the
 * caller walks it. IsRealWindow combines title, visibility, placement size and style checks, and
 * GetCaptionedWindowsDeep applies it to the breadth-first walk.
 */
using System;
using System.Collections.Generic;

namespace RalviVik.WindowsApi.Utils
{
    public static class WindowsHelper
    {
        /// <summary>
        /// Returns true if window is shown to user and not hidden
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        public static bool IsRealWindow(IntPtr hwnd)
        {
            UserAPI.WINDOWPLACEMENT lpwndpl = UserAPI.WINDOWPLACEMENT.Create();
            UserAPI.GetWindowPlacement(hwnd, ref lpwndpl);
            // Requires a non-empty title, visibility, a NormalPosition rectangle with positive
            // width and height, and one of the styles below. E.g. a placement rectangle with left
            // 100 and right 100 has width 0 and rejects the window.
            if (!String.IsNullOrEmpty(UserAPI.GetWindowText(hwnd))
                && UserAPI.IsWindowVisible(hwnd)
                && (lpwndpl.NormalPosition.right - lpwndpl.NormalPosition.left) > 0
                && (lpwndpl.NormalPosition.bottom - lpwndpl.NormalPosition.top) > 0
                && IsWindowStyledAsRealWindow(hwnd))
            {
                return true;
            }
            return false;
        }

        private static bool IsWindowStyledAsRealWindow(IntPtr hwnd)
        {
            const int GWL_STYLE = -16;
            const long WS_POPUP = 0x80000000L;
            const long WS_CAPTION = 0x00C00000L;
            const long WS_SYSMENU = 0x00080000L;

            const int GWL_EXSTYLE = -20;
            const long WS_EX_TOOLWINDOW = 0x00040000L;
            const long WS_EX_APPWINDOW = 0x00000040L;

            // Any one bit of popup, caption or system menu is enough. Otherwise a tool-window or
            // app-window extended style also qualifies.
            const long REALWINDOWMASK = WS_POPUP | WS_CAPTION | WS_SYSMENU;

            long wndStyle = UserAPI.GetWindowLong(hwnd, GWL_STYLE);
            if ((wndStyle & REALWINDOWMASK) != 0)
                return true;

            long wndExStyle = UserAPI.GetWindowLong(hwnd, GWL_EXSTYLE);
            if ((wndExStyle & WS_EX_TOOLWINDOW) != 0)
                return true;

            if ((wndExStyle & WS_EX_APPWINDOW) != 0)
                return true;

            return false;
        }

        public static IEnumerable<IntPtr> GetTopLevelWindows()
        {
            var enumerator = new WindowsEnumerator();
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current;
            }
        }

        public static IEnumerable<IntPtr> GetCaptionedWindowsDeep(IntPtr hWndRoot)
        {
            // The root itself is tested too, and only visible children are descended into.
            var enumerator = new WindowsDeepEnumerator(hWndRoot);
            while (enumerator.MoveNext())
            {
                IntPtr hWnd = enumerator.Current;
                if (IsRealWindow(hWnd))
                    yield return hWnd;
            }
        }

        public static IEnumerable<IntPtr> GetDescendantWindows(IntPtr hWnd)
        {
            // The first item is hWnd itself, followed by its visible descendants in breadth-first
            // order.
            var enumerator = new WindowsDeepEnumerator(hWnd);
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current;
            }
        }

        public static IEnumerable<IntPtr> GetChildWindows(this IntPtr hWnd)
        {
            // Extension method that lists direct children only, with no visibility filtering.
            var enumerator = new WindowsEnumerator(hWnd);
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current;
            }
        }

        public static IEnumerable<IntPtr> GetWindowsWithTitle(IntPtr hWndRoot)
        {
            // Yields only captioned windows reached through captioned parents, and never hWndRoot
            // itself.
            var enumerator = new WindowsTitleEnumerator(hWndRoot);
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current;
            }
        }

        public static IEnumerable<IntPtr> GetAnchestors(IntPtr hWnd)
        {
            // Yields hWnd itself first, then each GetParent result until that returns zero; a zero
            // input yields nothing.
            while (hWnd != IntPtr.Zero)
            {
                yield return hWnd;
                hWnd = UserAPI.GetParent(hWnd);
            }
        }
    }
}
