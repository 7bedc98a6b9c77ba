/*
 * Contract for capturing a window into a CaptureResult.
 */
namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
    public interface IWindowCapturer
    {
        CaptureResult CaptureWindow();
    }
}
