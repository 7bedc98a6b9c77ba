/*
 * Carries a new anchor's Guid and a flag telling whether it was created during elements
 * registration; the constructor sets both once.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    /// <summary>
    /// Payload of AnchorCreated.
    /// </summary>
    public class AnchorCreatedEventArgs
    {
        /// <summary>
        /// Arguments are stored as given, without checks.
        /// </summary>
        public AnchorCreatedEventArgs(Guid newAnchorGuid, bool createdDuringElementsRegistration)
        {
            NewAnchorGuid = newAnchorGuid;
            CreatedDuringElementsRegistration = createdDuringElementsRegistration;
        }

        public Guid NewAnchorGuid { get; private set; }

        public bool CreatedDuringElementsRegistration { get; private set; }
    }
}
