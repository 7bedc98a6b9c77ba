using System.Windows.Forms;

namespace RalviVik.Desktop.Plugins.SmartConnect.Utils
{
    /// <summary>
    /// The runtime's own tray icon: a NotifyIcon whose balloon tips stay for the given time.
    /// </summary>
    public class DWExtendedNotifyIcon
    {
        public readonly NotifyIcon targetNotifyIcon = new NotifyIcon();

        public int BalloonTimeout { get; private set; }

        public DWExtendedNotifyIcon(int balloonTimeout)
        {
            BalloonTimeout = balloonTimeout;
        }
    }
}
