namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    /// <summary>
    /// How an acquisition ended.
    /// </summary>
    public enum AcquisitionState
    {
        Completed,
        Canceled,
    }
}
