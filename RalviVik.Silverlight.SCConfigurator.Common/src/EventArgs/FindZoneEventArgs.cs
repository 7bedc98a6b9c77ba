namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    using RalviVik.Silverlight.GraphicalEditing;

    /// <summary>
    /// Payload of FindZone: a click on the screenshot that asks the desktop to detect the zone under it; the node creation goes on through Callback.
    /// </summary>
    public class FindZoneEventArgs
    {
        public FindZoneEventArgs(CreateNodeEventArgs createNodeEventArgs, Action<CreateNodeEventArgs> callback, string noZoneDetectedMessage, string zoneAlreadyExistsMessage, List<Rect> existingZones)
        {
            CreateNodeEventArgs = createNodeEventArgs;
            Callback = callback;
            NoZoneDetectedMessage = noZoneDetectedMessage;
            ZoneAlreadyExistsMessage = zoneAlreadyExistsMessage;
            ExistingZones = existingZones;
        }

        public CreateNodeEventArgs CreateNodeEventArgs { get; private set; }

        public Action<CreateNodeEventArgs> Callback { get; private set; }

        public string NoZoneDetectedMessage { get; private set; }

        public string ZoneAlreadyExistsMessage { get; private set; }

        public List<Rect> ExistingZones { get; private set; }
    }
}
