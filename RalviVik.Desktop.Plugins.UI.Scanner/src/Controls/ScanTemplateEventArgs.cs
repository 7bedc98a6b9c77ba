/*
 * Event data carrying one ScanTemplateM, set at construction and read-only to handlers because its
 * setter is private.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    public class ScanTemplateEventArgs : EventArgs
    {
        public ScanTemplateM ScanTemplateM { get; private set; }

        public ScanTemplateEventArgs(ScanTemplateM scanTemplateM)
        {
            this.ScanTemplateM = scanTemplateM;
        }
    }
}
