using System.Windows;
using System.Windows.Controls;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs
{
    /// <summary>
    /// What a configurator popup shows and what it answers: the texts, the window that shows them, a tag the
    /// caller gets back, and the user's answer, given by the notification window as DialogResult and read by
    /// the callers as MessageResult.
    /// </summary>
    public class MessageBoxBaseArgs : INotificationMessageArgs
    {
        private NotificationWindowButtonType dialogResult;

        public string Title { get; set; }

        public string MainText { get; set; }

        public string SecondaryText { get; set; }

        /// <summary>The main text under the name the configurator's own dialogs use.</summary>
        public string Message
        {
            get { return MainText; }
            set { MainText = value; }
        }

        public object Tag { get; set; }

        public ChildWindow Window { get; set; }

        public MessageBoxResult MessageResult { get; set; }

        /// <summary>The button the notification window was closed with; it also sets MessageResult.</summary>
        public NotificationWindowButtonType DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                switch (value)
                {
                    case NotificationWindowButtonType.Ok: MessageResult = MessageBoxResult.OK; break;
                    case NotificationWindowButtonType.Cancel: MessageResult = MessageBoxResult.Cancel; break;
                    case NotificationWindowButtonType.Yes: MessageResult = MessageBoxResult.Yes; break;
                    case NotificationWindowButtonType.No: MessageResult = MessageBoxResult.No; break;
                }
            }
        }
    }
}
