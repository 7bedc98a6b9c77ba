/*
 * Event data carrying the scan template that changed. It is set once at construction, and
 * subscribers cannot replace it.
 */
using System;

using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public class ScanTemplateChangedEventArgs : EventArgs
    {
        public ScanTemplateChangedEventArgs(ScanTemplateM changedScanTemplate)
        {
            ChangedScanTemplate = changedScanTemplate;
        }

        public ScanTemplateM ChangedScanTemplate { get; private set; }
    }
}
