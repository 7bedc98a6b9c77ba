using System;

namespace RalviVik.Desktop.SmartConnect.Grabber
{
    /// <summary>
    /// One way of reading the text of a window and its descendants.
    /// </summary>
    public interface IGrabber
    {
        TextshotResult GetTextShot(IntPtr hWndRoot);
    }
}
