using System;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    /// <summary> Arguments for Event TargetDialogChangedEvent
    /// </summary>
    public class TargetDialogChangedEventArgs
    {
        /// <summary>
        /// Defaults to a full change, so publishers must clear the flag for partial target changes.
        /// </summary>
        public TargetDialogChangedEventArgs()
        {
            IsFullyChanged = true;
        }
        /// <summary> Gets or sets the new target.
        /// </summary>
        /// <value> The new target.
        /// </value>
        public RecognitionTarget NewTarget { get; set; }

        /// <summary> Flag if the whole Configuration is New.
        /// </summary>
        public bool IsFullyChanged { get; set; }
    }
}
