using System.Windows.Forms;

namespace RalviVik.Desktop
{
    /// <summary>
    /// The desktop tray application as its plug-ins see it.
    /// </summary>
    public interface ITrayApplication
    {
        /// <summary>
        /// Opens the main window on the view registered under the given name.
        /// </summary>
        void Show(string viewName);

        /// <summary>
        /// The dispatcher of the tray application's UI thread.
        /// </summary>
        IDispatcher Dispatcher { get; }

        void Notify(string title, string message, int displayMilliseconds, ToolTipIcon toolTipIcon);

        void Notify(Notification notification);
    }
}
