using System;

namespace RalviVik.Desktop.Plugins.Exceptions
{
    /// <summary>
    /// A plug-in failure whose message is already translated for the user.
    /// </summary>
    public class LocalizedPluginsException : Exception
    {
        public LocalizedPluginsException(string message)
            : base(message)
        {
        }

        public LocalizedPluginsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A failure that keeps the plug-in from starting.
    /// </summary>
    public class CriticalInitializationException : LocalizedPluginsException
    {
        public CriticalInitializationException(string message)
            : base(message)
        {
        }
    }
}
