using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Exceptions
{
    /// <summary>
    /// This indicates that no Activity has been accessible, it should not happen.
    /// </summary>
    public class ActivityMissingException : Exception
    {
    }
}
