/*
 * Backs the busy indicator with one NotificationWindow of the processing type that has no buttons.
 * Show, Close and SetContent all act on that same window. BusyWnd exposes it so that callers can
 * hook its Opened and Closed events.
 */
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.WAFClient
{
    /// <summary>
    /// Carry with the busy indicator
    /// </summary>
    public class PluginRootBusyIndicator : IPluginRootBusyIndicator
    {
        NotificationWindow _busyWnd;

        /// <summary>
        /// Built on first access by any member and reused afterwards, so text set before Show still
        /// appears.
        /// </summary>
        protected NotificationWindow InternalBusyWnd
        {
            get
            {
                if (_busyWnd == null)
                {
                    // MyNotificationMessageArgs gives a fixed title and empty texts; the real text
                    // comes later through SetContent.
                    _busyWnd = new NotificationWindow(NotificationMessageType.Processing, 
                        NotificationMessageButtons.None, new MyNotificationMessageArgs(), null);

                    // With no close button, only a Close call from code can dismiss the window.
                    _busyWnd.HasCloseButton = false;
                }

                return _busyWnd;
            }
        }

        public IWAFChildWindow BusyWnd
        {
            get
            {
                return InternalBusyWnd;
            }
        }

        public void Show()
        {
            InternalBusyWnd.Show();
        }

        public void Close()
        {
            InternalBusyWnd.Close();
        }

        public void SetContent(string content)
        {
            InternalBusyWnd.ViewModel.MainText = content;
        }
    }
}
