namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    /// <summary>
    /// Payload of ZoneRecognitionFailed: the zone (or anchor zone) whose recognition failed, with the message.
    /// </summary>
    public class ZoneRecognitionFailedEventArgs
    {
        public ZoneRecognitionFailedEventArgs(Guid zoneGuid, bool isAnchorZone, string errorMessage)
        {
            ZoneGuid = zoneGuid;
            IsAnchorZone = isAnchorZone;
            ErrorMessage = errorMessage;
        }

        public Guid ZoneGuid { get; private set; }

        public bool IsAnchorZone { get; private set; }

        public string ErrorMessage { get; private set; }
    }
}
