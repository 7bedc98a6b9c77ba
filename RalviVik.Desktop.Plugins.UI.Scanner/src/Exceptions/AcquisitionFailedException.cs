/*
 * Exception for a failed acquisition that passes the caller's message unchanged to the
 * LocalizedPluginsException base.
 */
using RalviVik.Desktop.Plugins.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Exceptions
{
    internal class AcquisitionFailedException : LocalizedPluginsException
    {
        public AcquisitionFailedException(string message)
            : base(message)
        { }
    }
}
