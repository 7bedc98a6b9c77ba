/*
 * Signals that no activity exists after a scan, and its message always comes from the
 * Exception_ActivityMissing resource.
 */
using RalviVik.Desktop.Plugins.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Exceptions
{
    public class ActivityMissingAfterScanException : LocalizedPluginsException
    {
        public ActivityMissingAfterScanException() : base(Resources.Exception_ActivityMissing) { }
    }
}
