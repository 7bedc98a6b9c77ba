/*
 * Exception for a page that cannot be processed, carrying a caller-supplied message.
 */
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    internal class PageIsCorruptException : Exception
    {
        public PageIsCorruptException(string message)
            :base(message)
        {
        }
    }
}
