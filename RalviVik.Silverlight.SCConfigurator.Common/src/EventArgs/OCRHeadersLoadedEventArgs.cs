/*
 * Carries the loaded OCR configuration headers and the time loading finished.
 * OCRHeadersLoadingEventArgs holds the start time.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;
    using System.Collections.ObjectModel;

    using RalviVik.WAFServices.DataContracts.OCR;

    public class OCRHeadersLoadedEventArgs
    {
        public ObservableCollection<OCRConfigHeader> Headers { get; set; }

        public DateTime LoadedFinishedTime { get; set; }
    }
}
