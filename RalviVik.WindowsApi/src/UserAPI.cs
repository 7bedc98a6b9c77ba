/*
 * Declares the user32 and kernel32 functions, constants and structures used to find, inspect,
 * place and focus windows, send keystrokes, read font-smoothing settings, and set up shell hooks
 * and timers. Most members are plain P/Invoke signatures. A few private imports are wrapped by
 * managed helpers that handle the buffers and out parameters: window text and class name are read
 * into StringBuilders sized before the call, and the process id comes back as a long.
 * WINDOWPLACEMENT.Create fills in the length field the API reads.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace RalviVik.WindowsApi
{
    /// <summary>
    /// user32 (and kernel32 GetCurrentThreadId) declarations used by WindowsApi and its callers.
    /// </summary>
    public static class UserAPI
    {
        /// <summary>
        /// Indexes for GetWindowLong: the window style and the extended style.
        /// </summary>
        public const int GWL_STYLE = -16;
        public const int GWL_EXSTYLE = -20;

        /// <summary>
        /// Values for INPUT.type and KEYBDINPUT: a keyboard record, the key-release flag, and the
        /// virtual keys for Ctrl and C.
        /// </summary>
        public const uint INPUT_KEYBOARD = 1;
        public const uint KEYEVENTF_KEYUP = 0x0002;
        public const ushort VK_CONTROL = 0x11;
        public const ushort VK_C = 0x43;

        /// <summary>
        /// Values that the SPI_GETFONTSMOOTHINGTYPE query writes into pvParam: standard or
        /// ClearType smoothing.
        /// </summary>
        public const uint FE_FONTSMOOTHINGSTANDARD = 0x0001;
        public const uint FE_FONTSMOOTHINGCLEARTYPE = 0x0002;

        /// <summary>
        /// uiAction values for SystemParametersInfo, which takes a uint, so callers cast them.
        /// </summary>
        public enum SPI : uint
        {
            SPI_GETFONTSMOOTHING = 0x004A,
            SPI_GETFONTSMOOTHINGTYPE = 0x200A,
            SPI_GETFONTSMOOTHINGCONTRAST = 0x200C,
        }

        /// <summary>
        /// Minimize and SW_MINIMIZE are one value under two names; either passes as nCmdShow to
        /// ShowWindow.
        /// </summary>
        public enum ShowWindowCommands
        {
            Minimize = 6,
            SW_MINIMIZE = 6,
            Restore = 9,
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            public int Length;
            public int Flags;
            public int ShowCmd;
            /// <summary>
            /// System.Drawing.Point is two ints, so it lays out like the native POINT.
            /// </summary>
            public Point MinPosition;
            public Point MaxPosition;
            public RECT NormalPosition;

            public static WINDOWPLACEMENT Create()
            {
                var result = new WINDOWPLACEMENT();
                // GetWindowPlacement reads Length as the structure's size; Create sets it so
                // callers need not.
                result.Length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
                return result;
            }
        }

        /// <summary>
        /// Keyboard input record; the trailing padding gives it the size of the union's largest
        /// member (the mouse record), so Marshal.SizeOf(INPUT) is the size SendInput expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct KEYBDINPUT
        {
            public ushort wVk;
            public ushort wScan;
            public uint dwFlags;
            public uint time;
            public IntPtr dwExtraInfo;
            private uint padding1;
            private uint padding2;
        }

        /// <summary>
        /// type must be INPUT_KEYBOARD, since ki is the only arm of the native union declared here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct INPUT
        {
            public uint type;
            public KEYBDINPUT ki;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetAncestor(IntPtr hWnd, uint gaFlags);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ClientToScreen(IntPtr hWnd, ref Point lpPoint);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ShowWindow(IntPtr hWnd, ShowWindowCommands nCmdShow);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool BringWindowToTop(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// Takes the process id pointer as a raw IntPtr; passing IntPtr.Zero asks for the thread id
        /// only.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        private static extern uint GetWindowThreadProcessIdNative(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// Returns the thread id and widens the native uint process id into a long, so ids above
        /// int.MaxValue stay positive.
        /// </summary>
        public static uint GetWindowThreadProcessId(IntPtr hWnd, out long processId)
        {
            uint pid;
            uint threadId = GetWindowThreadProcessIdNative(hWnd, out pid);
            processId = pid;
            return threadId;
        }

        [DllImport("kernel32.dll")]
        public static extern uint GetCurrentThreadId();

        /// <summary>
        /// Thread ids come from GetWindowThreadProcessId and GetCurrentThreadId; passing false for
        /// fAttach detaches the threads again.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, [MarshalAs(UnmanagedType.Bool)] bool fAttach);

        /// <summary>
        /// cbSize is the size of one INPUT, Marshal.SizeOf(typeof(INPUT)); the return value counts
        /// the records actually inserted.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint SendInput(uint nInputs, INPUT[] pInputs, int cbSize);

        /// <summary>
        /// pvParam is a ref int, which fits the font-smoothing queries, since each writes one
        /// integer.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref int pvParam, uint fWinIni);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern uint RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool RegisterShellHookWindow(IntPtr hWnd);

        /// <summary>
        /// Passing IntPtr.Zero as lpTimerFunc makes the timer post WM_TIMER to hWnd instead of
        /// calling back.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetTimer(IntPtr hWnd, IntPtr nIDEvent, uint uElapse, IntPtr lpTimerFunc);

        [DllImport("user32.dll", EntryPoint = "GetWindowTextLengthW")]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "GetWindowTextW", CharSet = CharSet.Unicode)]
        private static extern int GetWindowTextNative(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        public static string GetWindowText(IntPtr hWnd)
        {
            // The buffer holds the reported length plus one for the terminating null, and
            // nMaxCount is that capacity; text that grows between the two calls is cut off.
            var text = new StringBuilder(GetWindowTextLength(hWnd) + 1);
            GetWindowTextNative(hWnd, text, text.Capacity);
            return text.ToString();
        }

        [DllImport("user32.dll", EntryPoint = "GetClassNameW", CharSet = CharSet.Unicode)]
        private static extern int GetClassNameNative(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        public static string GetClassName(IntPtr hWnd)
        {
            // Window class names are at most 256 characters long.
            var name = new StringBuilder(257);
            // The extra slot over 256 holds the terminating null.
            GetClassNameNative(hWnd, name, name.Capacity);
            return name.ToString();
        }
    }
}
