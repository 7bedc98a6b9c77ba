/*
 * Event data carrying the scan template and index template chosen when an acquisition starts. Both
 * are set once in the constructor and are read-only to handlers.
 */
using System;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    public class AcquisitioStartedEventArgs : EventArgs
    {
        public ScanTemplateM SelectedScanTemplate{ get; private set; }
        public IndexTemplateM SelectedIndexTemplate { get; private set; }

        /// <summary>
        /// Either argument is stored as given, null included.
        /// </summary>
        public AcquisitioStartedEventArgs(ScanTemplateM selectedScanTemplate, IndexTemplateM selectedIndexTemplate)
        {
            SelectedScanTemplate = selectedScanTemplate;
            SelectedIndexTemplate = selectedIndexTemplate;
        }
    }
}
