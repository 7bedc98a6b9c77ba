namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    /// <summary>
    /// Payload of OnExternalNodeViewsAvailable: the field views of the tab sheet exist, so the
    /// editor can register them; IsInitialization marks the first time.
    /// </summary>
    public class ExternalNodeViewsAvailableEventArgs
    {
        public bool IsInitialization { get; set; }
    }
}
