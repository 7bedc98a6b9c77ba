/*
 * Brings the window whose handle is given as the first argument to the foreground, restoring it
 * first when it is minimized.
 */
using System;
using RalviVik.WindowsApi;

namespace RalviVik.Desktop.SmartConnect.BringWindowToFront
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Give the process id as argument");
                return;
            }

            try
            {
                // The argument is parsed as a raw window handle, not looked up from a process; a
                // non-numeric or out-of-range value throws, and the empty catch ends the program
                // silently.
                int handleValue = int.Parse(args[0]);
                var mainWindowHandle = new IntPtr(handleValue);

                if (UserAPI.IsIconic(mainWindowHandle))
                {
                    UserAPI.ShowWindow(mainWindowHandle, UserAPI.ShowWindowCommands.Restore);
                    UserAPI.SetForegroundWindow(mainWindowHandle);
                }
                else
                {
                    UserAPI.BringWindowToTop(mainWindowHandle);
                    UserAPI.SetForegroundWindow(mainWindowHandle);
                }
            }
            catch { }
        }
    }
}
