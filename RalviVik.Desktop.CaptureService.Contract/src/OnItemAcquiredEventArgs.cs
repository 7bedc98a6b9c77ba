/*
 * Event data carrying the single image produced when one item is acquired.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract
{
    public class OnItemAcquiredEventArgs : EventArgs
    {
        public OnItemAcquiredEventArgs(AcquiredImage image)
        {
            Image = image;
        }

        public AcquiredImage Image { get; private set; }
    }
}
