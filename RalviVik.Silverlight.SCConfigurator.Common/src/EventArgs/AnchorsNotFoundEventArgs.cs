namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System.Collections.Generic;

    using RalviVik.WAFServices.DataContracts.SmartConnect;

    /// <summary>
    /// Payload of AnchorsNotFound: the anchors the desktop could not find on the screenshot.
    /// </summary>
    public class AnchorsNotFoundEventArgs
    {
        public AnchorsNotFoundEventArgs(List<Anchor> notFoundAnchors)
        {
            NotFoundAnchors = notFoundAnchors;
        }

        public List<Anchor> NotFoundAnchors { get; private set; }
    }
}
