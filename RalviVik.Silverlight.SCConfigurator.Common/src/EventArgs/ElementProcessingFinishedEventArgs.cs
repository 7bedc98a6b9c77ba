namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    /// <summary>
    /// Payload of ElementProcessingFinished: the processed zone or anchor, whether it succeeded and the message if not.
    /// </summary>
    public class ElementProcessingFinishedEventArgs
    {
        public ElementProcessingFinishedEventArgs(Element element, bool success, string errorMessage)
        {
            Element = element;
            Success = success;
            ErrorMessage = errorMessage;
        }

        public Element Element { get; private set; }

        public bool Success { get; private set; }

        public string ErrorMessage { get; private set; }
    }
}
