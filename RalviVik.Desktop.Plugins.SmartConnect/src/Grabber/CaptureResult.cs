/*
 * Carries the outcome of one window capture: handle, bitmap, structured and plain text, the engine
 * used, and any exception raised.
 */
using System;
using System.Drawing;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
    public class CaptureResult
    {
        public IntPtr HWnd { get; set; }
        public Bitmap Bitmap { get; set; }
        public Textshot Textshot { get; set; }
        public string PlaintText { get; set; }
        public Exception Exception { get; set; }
        public ExtractionEngine Engine { get; set; }
    }
}
