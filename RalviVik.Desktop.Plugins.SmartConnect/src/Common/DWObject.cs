/*
 * Supplies static console logging helpers. Log runs the message through String.Format whenever
 * args is non-null, which includes a call with no extra arguments, and any exception there is
 * swallowed without output.
 */
using System;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    public abstract class DWObject
    {
        public DWObject()
        {
        }

        public static void Log(string message, params object[] args)
        {
            try
            {
                if (args != null)
                    Console.WriteLine(String.Format(message, args));
                else
                    Console.WriteLine(message);
            }
            catch
            {
                // Do absolutely nothing, we are just logging!!!
            }
        }


        public static void LogException(Exception ex, string method)
        {
            // The exception text becomes part of the format string passed to Log.
            Log("Error in method \"" + method + "\".\nException :" + ex.ToString());
        }


    }
}
