using System;

namespace RalviVik.Printer.Configurator.Wrappers
{
    /// <summary>
    /// The configuration is no longer on the server (deleted by another user).
    /// </summary>
    public class ConfigurationNotFoundException : Exception
    {
    }

    /// <summary>
    /// The configuration is locked by another user.
    /// </summary>
    public class ConfigurationLockedException : Exception
    {
    }
}
