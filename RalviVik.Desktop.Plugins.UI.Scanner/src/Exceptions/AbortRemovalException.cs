using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Exceptions
{
    /// <summary>
    /// The removal of a file during the abort process has failed. It should not occur under normal circumstances.
    /// </summary>
    public class AbortRemovalException : Exception
    {
    }
}
