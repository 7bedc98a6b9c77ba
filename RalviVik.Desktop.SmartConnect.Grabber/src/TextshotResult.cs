using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Grabber
{
    /// <summary>
    /// What a grabber returns: the positioned text boxes, the plain text, or both.
    /// </summary>
    public class TextshotResult
    {
        public Textshot Textshot { get; set; }

        public string PlainText { get; set; }
    }
}
