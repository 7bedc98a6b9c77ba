/*
 * Notification arguments that also carry the outcome back: DialogResult is set when a button is
 * clicked, Window is set by NotificationWindow.Create, and Tag is left to the caller. Button
 * captions default to null.
 */
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    public class NotificationMessageArgs : NotificationArgs, INotificationMessageArgs
    {
        public NotificationMessageArgs(string title, string mainText, string secondaryText, string okBtnText = null, string yesBtnText = null, string noBtnText = null, string cancelBtnText = null)
            : base(title, mainText, secondaryText, okBtnText, yesBtnText, noBtnText, cancelBtnText)
        {
        }

        public NotificationWindowButtonType DialogResult { get; set; }
        public ChildWindow Window { get; set; }
        public object Tag { get; set; }
    }
}
