namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{

    /// <summary>
    /// Payload of RecognizeAllElements (carries nothing).
    /// </summary>
    public class RecognizeAllElementsEventArgs
    {
    }
}
