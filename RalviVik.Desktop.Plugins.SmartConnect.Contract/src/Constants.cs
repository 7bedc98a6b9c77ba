/*
 * Fixed names for the version 1 runtime: its executable image name and the file name of its
 * ClickOnce application-reference shortcut.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    public static class Constants
    {
        public static readonly String RuntimeVersion1ImageName = "RalviVik.SmartConnectClient.exe";

        public static readonly String RuntimeVersion1ShortcutName =
            "RalviVik Smart Connect Client.appref-ms";
    }
}
