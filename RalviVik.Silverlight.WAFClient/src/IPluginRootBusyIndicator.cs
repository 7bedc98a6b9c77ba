/*
 * Contract for a busy indicator that can be shown, closed, given text, and exposes its child
 * window.
 */
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.WAFClient
{
    public interface IPluginRootBusyIndicator
    {
        void Show();
        void Close();
        void SetContent(string content);
        IWAFChildWindow BusyWnd
        {
            get;
        }
    }
}
