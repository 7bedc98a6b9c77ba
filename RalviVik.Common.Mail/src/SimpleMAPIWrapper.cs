/*
 * Declares the Simple MAPI structures and entry points as Ansi platform-invoke signatures, so
 * managed strings cross as single-byte char pointers. A caller logs on to get a session handle and
 * fills a MapiMessage whose recips and files point at unmanaged arrays of MapiRecipDesc and
 * MapiFileDesc. It then sends the message with that session, logs off, and passes each returned
 * code to CheckError.
 */
using System;
using System.Runtime.InteropServices;

namespace RalviVik.Common.Mail
{
    /// <summary>
    /// Class of a Simple MAPI recipient (MapiRecipDesc.recipClass).
    /// </summary>
    public enum RecipClass
    {
        /// <summary>
        /// These numbers are what recipClass carries into native code, so they must not be
        /// renumbered.
        /// </summary>
        MAPI_ORIG = 0,
        MAPI_TO = 1,
        MAPI_CC = 2,
        MAPI_BCC = 3
    }

    /// <summary>
    /// Simple MAPI (MAPI32.dll) as the MAPI senders use it: logon, send, logoff and the error check.
    /// </summary>
    public static class SimpleMAPIWrapper
    {
        /// <summary>
        /// It is a class rather than a struct, so passing it by value to MAPISendMail marshals a
        /// pointer to the laid-out fields; the field order and types must match the native layout
        /// exactly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            /// <summary>
            /// recipCount must equal the number of MapiRecipDesc entries at recips, as fileCount
            /// must for the MapiFileDesc entries at files.
            /// </summary>
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        public static extern int MAPILogon(IntPtr hwnd, string profileName, string password, int flags, int reserved, ref IntPtr session);

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        public static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        public static extern int MAPILogoff(IntPtr session, IntPtr hwnd, int flags, int reserved);

        /// <summary>
        /// Any result other than SUCCESS_SUCCESS (0) fails the call.
        /// </summary>
        public static void CheckError(int result)
        {
            // A result of 2, for example, throws with the message "Simple MAPI call failed. Error
            // 2."
            if (result != 0)
                throw new Exception(String.Format("Simple MAPI call failed. Error {0}.", result));
        }
    }
}
