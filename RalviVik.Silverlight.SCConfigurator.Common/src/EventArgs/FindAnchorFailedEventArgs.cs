/*
 * Carries the Guid of the anchor whose search failed and the error text; the constructor sets
 * both, and no setter is public.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    /// <summary>
    /// Payload of FindAnchorFailed.
    /// </summary>
    public class FindAnchorFailedEventArgs
    {
        public FindAnchorFailedEventArgs(Guid anchorGuid, string errorMessage)
        {
            AnchorGuid = anchorGuid;
            ErrorMessage = errorMessage;
        }

        public Guid AnchorGuid { get; private set; }

        public string ErrorMessage { get; private set; }
    }
}
