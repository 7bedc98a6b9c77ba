/*
 * Signals that the registry uninstall entry remained after rundll32 finished successfully.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
    class UninstallNotCompletedException : Exception
    {
        public UninstallNotCompletedException()
        {}
    }
}
