/*
 * Payload holding the new FaceSample for a screenshot change.
 */
using System;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class ScreenshotChangedEventArgs
    {
        public FaceSample NewFaceSample { get; set; }
    }
}
