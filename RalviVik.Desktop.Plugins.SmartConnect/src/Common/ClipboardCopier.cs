/*
 * Delivers a Ctrl+C keystroke to another window. The delivery technique is resolved once, from the
 * SmartConnectSendCopyCommandTechnology app setting or from a value already placed in the public
 * static field, and kept there for later calls. Internal and InternalEx bring the window to the
 * front and synthesize key events through SendInput, with half-second pauses around them.
 * InternalEx also attaches to the window's input thread and sets focus. The remaining technique
 * calls SendCopyCommand in the native hook library and then waits up to five seconds.
 */
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.SmartConnect.Grabber;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;
using RalviVik.WindowsApi;
using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Threading;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    public static class ClipboardCopier
    {
        private static ILogger logger;

        /// <summary>
        /// Callers may set this before the first SendCopyCommand to bypass the configuration;
        /// Undefined means the setting is read on the next call.
        /// </summary>
        public static SendCopyCommandTechnology sendCopyCommandTechnology;

        public enum SendCopyCommandTechnology
        {
            Undefined,
            Internal,
            InternalEx,
            External
        }

        static ClipboardCopier()
        {
            logger = Logger.GetLogger(typeof(ClipboardCopier));
            sendCopyCommandTechnology = SendCopyCommandTechnology.Undefined;
        }

        public static void SendCopyCommand(IntPtr hWndRemote)
        {
            SendCopyCommandTechnology technology = RetrieveTechnology();
            if (technology == SendCopyCommandTechnology.Internal)
            {
                WindowHelper.BringWindowToFront(hWndRemote);
                // The first pause lets the window become foreground before the keys arrive; the
                // trailing one gives it time to act on them.
                Thread.Sleep(500);
                KeyDown(UserAPI.VK_CONTROL);
                KeyDown(UserAPI.VK_C);
                KeyUp(UserAPI.VK_C);
                KeyUp(UserAPI.VK_CONTROL);
                Thread.Sleep(500);
                return;
            }
            if (technology == SendCopyCommandTechnology.InternalEx)
            {
                WindowHelper.BringWindowToFront(hWndRemote);
                Thread.Sleep(500);
                UseAttachedThread(delegate
                {
                    KeyDown(UserAPI.VK_CONTROL);
                    KeyDown(UserAPI.VK_C);
                    KeyUp(UserAPI.VK_C);
                    KeyUp(UserAPI.VK_CONTROL);
                }, hWndRemote);
                Thread.Sleep(500);
                return;
            }

            // Reached only with External, since RetrieveTechnology either returns one of the three
            // defined values or throws.
            ClipboardCopier.Hook.SendCopyCommand(hWndRemote);
            Sleep(5000);
        }

        /// <summary>
        /// Waits in slices of at most 500 ms and stops early once the runtime begins shutting down;
        /// 1200 ms becomes 500, 500 and 200.
        /// </summary>
        private static void Sleep(int milliseconds)
        {
            while (milliseconds > 0 && !Environment.HasShutdownStarted)
            {
                Thread.Sleep(Math.Min(500, milliseconds));
                milliseconds -= 500;
            }
        }


        private static void UseAttachedThread(Action action, IntPtr targetHwnd)
        {
            uint curThread = UserAPI.GetCurrentThreadId();
            uint targetThread = UserAPI.GetWindowThreadProcessId(targetHwnd, (IntPtr)0);
            // Attaching the input queues lets SetFocus act on a window owned by another thread;
            // when both are the same thread, no attach is needed.
            if (curThread != targetThread)
            {
                UserAPI.AttachThreadInput(curThread, targetThread, true);
            }
            try
            {
                UserAPI.SetFocus(targetHwnd);
                action.Invoke();
            }
            finally
            {
                // Detaches in finally, so the threads are separated again even if the key action
                // throws.
                if (curThread != targetThread)
                {
                    UserAPI.AttachThreadInput(curThread, targetThread, false);
                }
            }
        }



        private static void KeyDown(ushort key)
        {
            // A single keyboard INPUT with dwFlags 0 is a key press; SendInput returns the number
            // of events it inserted, so any result other than 1 means the key was not sent.
            var inputs = new UserAPI.INPUT[1];
            inputs[0].type = UserAPI.INPUT_KEYBOARD;
            inputs[0].ki.dwFlags = (UInt32)0;
            inputs[0].ki.wVk = key;
            UInt32 n = UserAPI.SendInput(1, inputs, Marshal.SizeOf(inputs[0]));
            if (n != 1)
            {
                logger.Warning(String.Format("Unable to send key {0}.", key));
            }
            //http://support.microsoft.com/kb/117021/en-us
            Thread.Sleep(25);
        }
        private static void KeyUp(ushort key)
        {
            var inputs = new UserAPI.INPUT[1];
            inputs[0].type = UserAPI.INPUT_KEYBOARD;
            inputs[0].ki.wVk = key;
            // KEYEVENTF_KEYUP turns the same virtual key into a release.
            inputs[0].ki.dwFlags = UserAPI.KEYEVENTF_KEYUP;
            UInt32 n = UserAPI.SendInput(1, inputs, Marshal.SizeOf(inputs[0]));
            if (n != 1)
            {
                logger.Warning(String.Format("Unable to send key {0}.", key));
            }
            //http://support.microsoft.com/kb/117021/en-us
            Thread.Sleep(25);
        }

        private static SendCopyCommandTechnology RetrieveTechnology()
        {
            if (sendCopyCommandTechnology == SendCopyCommandTechnology.Undefined)
            {
                string tech = ConfigurationManager.AppSettings.Get("SmartConnectSendCopyCommandTechnology");
                // The comparison is case-insensitive, and an empty or missing setting falls back
                // to InternalEx. An unrecognized value leaves the field Undefined, so the
                // ArgumentException is thrown again on every later call.
                if (!string.IsNullOrEmpty(tech))
                {
                    if (tech.ToUpperInvariant() == "INTERNAL")
                    {
                        sendCopyCommandTechnology = SendCopyCommandTechnology.Internal;
                        logger.Debug("Send copy command technology is set to internal.");
                    }
                    else
                        if (tech.ToUpperInvariant() == "EXTERNAL")
                        {
                            sendCopyCommandTechnology = SendCopyCommandTechnology.External;
                            logger.Debug("Send copy command technology is set to external.");
                        }
                        else
                            if (tech.ToUpperInvariant() == "INTERNALEX")
                            {
                                sendCopyCommandTechnology = SendCopyCommandTechnology.InternalEx;
                                logger.Debug("Send copy command technology is set to internal extended.");
                            }
                }
                else
                {
                    sendCopyCommandTechnology = SendCopyCommandTechnology.InternalEx;
                    logger.Debug("Send copy command is set to internal extended (via default).");
                }
                if (sendCopyCommandTechnology == SendCopyCommandTechnology.Undefined)
                {
                    throw new ArgumentException("SmartConnectSendCopyCommandTechnology not parsable");
                }
            }
            return sendCopyCommandTechnology;
        }

        private static class Hook
        {
            /// <summary>
            /// Native entry point using the cdecl calling convention, loaded from the hook DLL on
            /// its first call.
            /// </summary>
            [DllImport("RalviVik.Desktop.SmartConnect.Hook.dll", EntryPoint = "SendCopyCommand", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
            public static extern void SendCopyCommand(IntPtr hWndRemote);
        }


    }
}
