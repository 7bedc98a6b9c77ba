using System.Collections.Concurrent;
using RalviVik.Desktop.Services;

namespace RalviVik.Desktop
{
    /// <summary>
    /// Shows a notification to a signed-in Windows user: each user's tray application hosts the dialog service, whose
    /// address the desktop's host registers here under the user's SID. A user with no tray application running has
    /// none registered, and nothing is shown.
    /// </summary>
    public static class NotificationExtensions
    {
        public static readonly ConcurrentDictionary<string, string> DialogServiceUrls = new ConcurrentDictionary<string, string>();

        public static void Show(this Notification notification, string sid)
        {
            string url;
            if (sid == null || !DialogServiceUrls.TryGetValue(sid, out url))
                return;
            IDialogService client = ClientFactory.CreateDialogServiceClient(url);
            client.EndNotify(client.BeginNotify(notification, null, null));
        }
    }
}
