/*
 * Event data carrying the list of images gathered when an acquisition completes; the list is
 * stored as given, not copied.
 */
using System;
using System.Collections.Generic;

namespace RalviVik.Desktop.CaptureService.Contract
{
    public class OnAcquisitionCompletedEventArgs : EventArgs
    {
        public OnAcquisitionCompletedEventArgs(List<AcquiredImage> images)
        {
            Images = images;
        }

        public List<AcquiredImage> Images { get; private set; }
    }
}
