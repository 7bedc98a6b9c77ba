/*
 * Carries a new zone's Guid and whether the zone was created during elements registration; the
 * constructor sets both once.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    /// <summary>
    /// Payload of ZoneCreated.
    /// </summary>
    public class ZoneCreatedEventArgs
    {
        /// <summary>
        /// Arguments are stored as given, without checks.
        /// </summary>
        public ZoneCreatedEventArgs(Guid newZoneGuid, bool createdDuringElementsRegistration)
        {
            NewZoneGuid = newZoneGuid;
            CreatedDuringElementsRegistration = createdDuringElementsRegistration;
        }

        public Guid NewZoneGuid { get; private set; }

        public bool CreatedDuringElementsRegistration { get; private set; }
    }
}
