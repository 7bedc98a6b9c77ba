/*
 * Factory that produces a window capturer meant for user interaction.
 */
namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
    public interface IWindowCapturerFactory
    {
        IWindowCapturer CreateCapturerForUserInteraction();
    }
}
