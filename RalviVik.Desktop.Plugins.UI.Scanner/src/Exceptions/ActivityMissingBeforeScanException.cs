/*
 * Signals that no activity exists before a scan starts, and its message is fixed to the
 * Exception_ActivityMissingBeforeScan resource.
 */
using RalviVik.Desktop.Plugins.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Exceptions
{
    internal class ActivityMissingBeforeScanException : LocalizedPluginsException
    {
        public ActivityMissingBeforeScanException() : base(Resources.Exception_ActivityMissingBeforeScan) { }
    }
}
