/*
 * Signals a running legacy runtime whose executable lies outside local app data.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
    class UnableToUnInstallLegacyRuntimeException : Exception
    {
        public UnableToUnInstallLegacyRuntimeException()
        {}
    }
}
