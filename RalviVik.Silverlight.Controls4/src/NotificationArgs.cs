/*
 * A plain holder for a notification's title, two text lines and four button captions, implementing
 * INotificationArgs. Each property reads and writes its own field with no checks, so any value,
 * null included, is kept exactly as given. The parameterless constructor leaves every field null.
 */
using System;
using System.Windows;

namespace RalviVik.Silverlight.Controls4
{
    public class NotificationArgs : INotificationArgs
    {
        private String title;
        private String mainText;
        private String secondaryText;
        private String okButtonText;
        private String yesButtonText;
        private String noButtonText;
        private String cancelButtonText;

        public NotificationArgs() { }
        /// <summary>
        /// The button parameters come in the order OK, Yes, No, Cancel, which differs from the
        /// order of the properties below; callers that pass arguments by position must follow this
        /// list.
        /// </summary>
        public NotificationArgs(String title, String mainText, String secondaryText,
                                String okBtnText, String yesBtnText, String noBtnText, String cancelBtnText)
        {
            this.title = title;
            this.mainText = mainText;
            this.secondaryText = secondaryText;

            this.okButtonText = okBtnText;
            this.yesButtonText = yesBtnText;
            this.noButtonText = noBtnText;
            this.cancelButtonText = cancelBtnText;
        }

        public String Title
        {
            get { return title; }
            set { title = value; }
        }
        public String MainText
        {
            get { return mainText; }
            set { mainText = value; }
        }
        public String SecondaryText
        {
            get { return secondaryText; }
            set { secondaryText = value; }
        }

        public String YesButtonText
        {
            get { return this.yesButtonText; }
            set { this.yesButtonText = value; }
        }
        public String NoButtonText
        {
            get { return this.noButtonText; }
            set { this.noButtonText = value; }
        }
        public String OkButtonText
        {
            get { return this.okButtonText; }
            set { this.okButtonText = value; }
        }
        public String CancelButtonText
        {
            get { return this.cancelButtonText; }
            set { this.cancelButtonText = value; }
        }
    }
}
