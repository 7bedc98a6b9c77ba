/*
 * Parameterless exception type whose only constructor supplies no message or inner exception.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Exceptions
{
    public class DesktopServiceNotAvailableException : Exception
    {
        public DesktopServiceNotAvailableException() : base() { }
    }
}
