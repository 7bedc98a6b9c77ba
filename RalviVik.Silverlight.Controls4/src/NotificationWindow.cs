/*
 * A child window that shows a NotificationBody bound to a NotificationWindowVM built from the
 * message arguments. Every constructor chains to the full one, with closeOnButtonClick defaulting
 * to true and button captions to null. When the view model reports a button, the result is written
 * into the arguments and the callback runs. The window then closes unless closing on click was
 * turned off. The click handler is detached as soon as the window starts closing.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace RalviVik.Silverlight.Controls4
{
    public class NotificationWindow : WAFChildWindow
    {
        #region Fields

        NotificationWindowVM VM;
        private bool closeOnClick;
        private INotificationMessageArgs Args;
        private Action<INotificationMessageArgs> Callback;
        private NotificationBody NotificationBody;

        #endregion

        /// <summary>
        /// Unlike the constructors, this also stores the new window in messageArgs.Window, so code
        /// holding the arguments, the callback included, can reach the window.
        /// </summary>
        public static NotificationWindow Create(NotificationMessageType messageType, NotificationMessageButtons buttons, NotificationButtonCaptions buttonCaptions, INotificationMessageArgs messageArgs, Action<INotificationMessageArgs> callback)
        {
            var window = new NotificationWindow(messageType, buttons, messageArgs, buttonCaptions, callback);

            messageArgs.Window = window;

            return window;
        }

        public NotificationWindow(NotificationMessageType msgType, NotificationMessageButtons msgButtons, INotificationMessageArgs messageArgs, Action<INotificationMessageArgs> callback) :
            this(msgType, msgButtons, messageArgs, true, null, callback) { }

        public NotificationWindow(NotificationMessageType msgType, NotificationMessageButtons msgButtons, INotificationMessageArgs messageArgs, Boolean closeOnButtonClick, Action<INotificationMessageArgs> callback) :
            this(msgType, msgButtons, messageArgs, closeOnButtonClick, null, callback) { }

        public NotificationWindow(NotificationMessageType msgType, NotificationMessageButtons msgButtons, INotificationMessageArgs messageArgs, Boolean closeOnButtonClick, NotificationButtonCaptions notificationButtonCaptions, Action<INotificationMessageArgs> callback)
        {
            if (msgType == NotificationMessageType.Processing)
            {
                IsOpened = true;
            }

            Args = messageArgs;
            HasCloseButton = false;
            Callback = callback;

            // messageArgs must not be null. Its title and texts are copied here, so later changes
            // to the arguments do not reach the window or the view.
            Title = Args.Title;
            closeOnClick = closeOnButtonClick;

            VM = new NotificationWindowVM(msgType, msgButtons, Args.MainText, Args.SecondaryText, notificationButtonCaptions);
            VM.ButtonClicked += VM_ButtonClicked;

            NotificationBody body = new NotificationBody();
            body.DataContext = VM;
            Content = body;
            NotificationBody = body;
        }

        public NotificationWindow(NotificationMessageType msgType, NotificationMessageButtons msgButtons, INotificationMessageArgs messageArgs, NotificationButtonCaptions notificationButtonCaptions, Action<INotificationMessageArgs> callback) :
            this(msgType, msgButtons, messageArgs, true, notificationButtonCaptions, callback) { }

        /// <summary>
        /// Reads and writes the body's DataContext, not the VM field that the click handler is
        /// attached to.
        /// </summary>
        public NotificationWindowVM ViewModel
        {
            set { this.NotificationBody.DataContext = value; }
            get { return this.NotificationBody.DataContext as NotificationWindowVM; }
        }

        /// <summary>
        /// The callback runs before Close, so it can read DialogResult while the window is still
        /// open; when closeOnClick is false the window stays open after the callback.
        /// </summary>
        void VM_ButtonClicked(object sender, NotificationWindowButtonType e)
        {
            Args.DialogResult = e;
            if (Callback != null)
            {
                Callback(Args);
            }

            if (closeOnClick)
            {
                Close();
            }
        }
        
        protected override void OnClosing(CancelEventArgs e)
        {
            // Once closing has begun, button clicks no longer reach the callback.
            VM.ButtonClicked -= VM_ButtonClicked;
            base.OnClosing(e);
        }
    }
}
