/*
 * Fixed file names for the version 1 client executable and its ClickOnce shortcut.
 */
namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    public static class Constants
    {
        public static readonly string RuntimeVersion1ImageName = "RalviVik.SmartConnectClient.exe";

        public static readonly string RuntimeVersion1ShortcutName = "RalviVik Smart Connect Client.appref-ms";
    }
}
