/*
 * Parameterless exception with no message, signalling that a page was not found.
 */
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    internal class PageNotFoundException : Exception
    {
       public PageNotFoundException()
        {
        }
    }
}
