/*
 * View model behind NotificationBody. It turns a message type and a button set, both fixed at
 * construction, into the visibilities, icon URI and body sizes the view binds to, and it exposes
 * the two text lines and the button captions. Button presses arrive through the ButtonClick
 * command as strings, are parsed into NotificationWindowButtonType and are passed on through the
 * ButtonClicked event, which NotificationWindow handles. Only the two text properties raise change
 * notifications.
 */
using System;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

namespace RalviVik.Silverlight.Controls4
{
    public class NotificationWindowVM : ViewModelBase
    {
        #region Fields

        private NotificationMessageType messageType;
        private NotificationMessageButtons messageButtons;
        private string m_MainText;
        private string m_SecondaryText;
        private NotificationButtonCaptions buttonCaptions;

        #endregion

        #region ViewModel

        public RelayCommand<string> ButtonClick { get; set; }

        #endregion

        #region Ctors
        public NotificationWindowVM(NotificationMessageType msgType, NotificationMessageButtons msgButton, string mainText, string secondaryText, NotificationButtonCaptions notificationButtonCaptions)
        {
            // A caller's caption object is used as it is, so any caption it leaves null stays
            // null; only a null object brings in the defaults below.
            if(notificationButtonCaptions != null)
            {
                this.buttonCaptions = notificationButtonCaptions;
            }
            else
            {
                this.buttonCaptions = new NotificationButtonCaptions()
                {
                    ButtonOKText = "Ok",
                    ButtonYesText = "Yes",
                    ButtonNoText = "No",
                    ButtonCancelText = "Cancel",
                };
            }
            messageType = msgType;
            messageButtons = msgButton;
            this.m_MainText = mainText;
            this.m_SecondaryText = secondaryText;
            // The command parameter must name a NotificationWindowButtonType member. Matching is
            // case-sensitive, a numeric string parses to that number, and null or any other text
            // is ignored without raising ButtonClicked.
            ButtonClick = new RelayCommand<string>(
                (o) =>
                {
                    NotificationWindowButtonType buttonType;
                    
                    Boolean wasSuccessfull = Enum.TryParse(o, out buttonType);
                    
                    if (wasSuccessfull)
                    {
                        OnButtonClicked(buttonType);
                    }
                });
        }

        /// <summary>
        /// NotificationWindow subscribes here; with no subscriber, a click does nothing.
        /// </summary>
        public event ButtonClickedDelegate ButtonClicked;

        private void OnButtonClicked(NotificationWindowButtonType e)
        {
            if (ButtonClicked != null)
            {
                ButtonClicked(this, e);
            }
        }

        #endregion
        #region DataBinding

        #region Visibilities

        /// <summary>
        /// Processing shows the progress indicator in place of the icon; every other type shows the
        /// icon.
        /// </summary>
        public Visibility IconVisibility
        {
            get { return this.messageType == NotificationMessageType.Processing ? Visibility.Collapsed : Visibility.Visible; }
        }
        public Visibility ProcessIndicatorVisibility
        {
            get { return this.messageType == NotificationMessageType.Processing ? Visibility.Visible : Visibility.Collapsed; }
        }
        /// <summary>
        /// Buttons shown for each set: OK shows only OK, OKCancel shows OK and Cancel, YesNo shows
        /// Yes and No, and YesNoCancel shows Yes, No and Cancel. A value outside these four shows
        /// no button.
        /// </summary>
        public Visibility ButtonOKVisibility
        {
            get { return (this.messageButtons == NotificationMessageButtons.OK || this.messageButtons == NotificationMessageButtons.OKCancel) ? Visibility.Visible : Visibility.Collapsed; }
        }
        public Visibility ButtonCancelVisibility
        {
            get { return (this.messageButtons == NotificationMessageButtons.YesNoCancel || this.messageButtons == NotificationMessageButtons.OKCancel) ? Visibility.Visible : Visibility.Collapsed; }
        }
        public Visibility ButtonYesVisibility
        {
            get { return (this.messageButtons == NotificationMessageButtons.YesNo || this.messageButtons == NotificationMessageButtons.YesNoCancel) ? Visibility.Visible : Visibility.Collapsed; }
        }
        public Visibility ButtonNoVisibility
        {
            get { return (this.messageButtons == NotificationMessageButtons.YesNo || this.messageButtons == NotificationMessageButtons.YesNoCancel) ? Visibility.Visible : Visibility.Collapsed; }
        }

        #endregion Visibilities

        /// <summary>
        /// Builds a relative pack URI into this assembly's Resources/Icons folder, in the same form
        /// ResourceUrlProvider.GetUrl produces. Processing and any unlisted type fall back to the
        /// info icon, and each read creates a new Uri.
        /// </summary>
        public Uri ImageType
        {
            get
            {
                switch (this.messageType)
                {
                    case NotificationMessageType.Info: return new Uri("/RalviVik.Silverlight.Controls4;component/Resources/Icons/info_32.png", UriKind.Relative);
                    case NotificationMessageType.Error: return new Uri("/RalviVik.Silverlight.Controls4;component/Resources/Icons/error_32.png", UriKind.Relative);
                    case NotificationMessageType.Question: return new Uri("/RalviVik.Silverlight.Controls4;component/Resources/Icons/question_32.png", UriKind.Relative);
                    case NotificationMessageType.Warning: return new Uri("/RalviVik.Silverlight.Controls4;component/Resources/Icons/warning_32.png", UriKind.Relative);
                    default: return new Uri("/RalviVik.Silverlight.Controls4;component/Resources/Icons/info_32.png", UriKind.Relative);
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged so text changed while the dialog is shown reaches the view; the
        /// constructor sets the field directly and raises nothing.
        /// </summary>
        public String MainText
        {
            set
            {
                this.m_MainText = value;
                RaisePropertyChanged("MainText");
            }
            get { return this.m_MainText; }
        }

        public String SecondaryText
        {
            set
            {
                this.m_SecondaryText = value;
                RaisePropertyChanged("SecondaryText");
            }
            get { return this.m_SecondaryText; }
        }

        /// <summary>
        /// Defines how big the main body will be based on the type of content
        /// </summary>
        public Double BodyWidth
        {
            get { return (this.messageType == NotificationMessageType.Processing) ? 300d : 400d; }
        }
        /// <summary>
        /// Processing dialogs use 300 wide and 80 to 280 high, all others 400 wide and 130 to 380
        /// high. These depend only on the type set at construction and raise no change
        /// notification.
        /// </summary>
        public Double BodyMinHeight
        {
            get { return (this.messageType == NotificationMessageType.Processing) ? 80d : 130d; }
        }
        public Double BodyMaxHeight
        {
            get { return (this.messageType == NotificationMessageType.Processing) ? 280d : 380d; }
        }

		public NotificationButtonCaptions ButtonCaptions
		{
			get { return this.buttonCaptions; }
		}

        #endregion DataBinding
    }
}
