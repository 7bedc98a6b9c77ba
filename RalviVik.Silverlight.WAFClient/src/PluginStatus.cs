/*
 * Bit flags for plugin loading stages; for example, LocalizationCompleted | LoginCompleted equals
 * 3.
 */
using System;

namespace RalviVik.Silverlight.WAFClient
{
    [Flags]
    internal enum PluginStatus
    {
        Unloaded = 0,
        LocalizationCompleted = (1 << 0),
        LoginCompleted = (1 << 1),

        UserLoadingCompleted = (1 << 2),
    }
}
