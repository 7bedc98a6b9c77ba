/*
 * Event data carrying the newly selected scan template. It is set once in the constructor and is
 * read-only to handlers.
 */
using System;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    public class SelectedScanTemplateChangedEventArgs : EventArgs
    {
        public ScanTemplateM SelectedScanTemplate { get; private set; }

        public SelectedScanTemplateChangedEventArgs(ScanTemplateM selectedScanTemplate)
        {
            SelectedScanTemplate = selectedScanTemplate;
        }
    }
}
