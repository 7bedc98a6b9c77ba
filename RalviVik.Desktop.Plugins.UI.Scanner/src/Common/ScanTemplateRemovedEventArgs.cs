/*
 * Event data naming a removed scan template by its name alone, not by the template object.
 */
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public class ScanTemplateRemovedEventArgs : EventArgs
    {
        public ScanTemplateRemovedEventArgs(string scanTemplateName)
        {
            ScanTemplateName = scanTemplateName;
        }

        public string ScanTemplateName { get; private set; }
    }
}
