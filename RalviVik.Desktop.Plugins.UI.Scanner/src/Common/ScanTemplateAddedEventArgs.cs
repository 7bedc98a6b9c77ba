/*
 * Event data carrying a scan template that was just added. The template is set once in the
 * constructor and is read-only to subscribers.
 */
using System;

using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public class ScanTemplateAddedEventArgs : EventArgs
    {
        public ScanTemplateAddedEventArgs(ScanTemplateM newScanTemplate)
        {
            NewScanTemplate = newScanTemplate;
        }

        public ScanTemplateM NewScanTemplate { get; private set; }
    }
}
