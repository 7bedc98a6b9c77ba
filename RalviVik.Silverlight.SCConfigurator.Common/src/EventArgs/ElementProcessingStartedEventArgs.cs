namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    /// <summary>
    /// Payload of ElementProcessingStarted: the zone or anchor sent to the desktop.
    /// </summary>
    public class ElementProcessingStartedEventArgs
    {
        public ElementProcessingStartedEventArgs(Element element)
        {
            Element = element;
        }

        public Element Element { get; private set; }
    }
}
