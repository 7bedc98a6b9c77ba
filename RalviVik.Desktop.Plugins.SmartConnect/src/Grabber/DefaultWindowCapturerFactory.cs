/*
 * Hands out CaptureWizard instances: one that assesses or asks for the extraction engine, and one
 * fixed to ClipboardOnly, which skips text extraction.
 */
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber {
    public class DefaultWindowCapturerFactory : IWindowCapturerFactory
    {
        public IWindowCapturer CreateCapturerForUserInteraction()
        {
            return new CaptureWizard();
        }

        public IWindowCapturer CreateCapturerForClipboard()
        {
            return new CaptureWizard(ExtractionEngine.ClipboardOnly, null);
        }
    }
}
