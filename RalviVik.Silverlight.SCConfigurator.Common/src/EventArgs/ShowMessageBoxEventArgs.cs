/*
 * Payload for a message box request: a sender and a message type, plus either text (a message and
 * optional secondary text) or an arbitrary parameter object, depending on the constructor used.
 */
using System;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class ShowMessageBoxEventArgs
    {
        public ShowMessageBoxEventArgs(object sender, Common.Enums.MessageType type, string message)
        {
            this.sender = sender;
            MessageBoxType = type;
            Message = message;
        }

        /// <summary>
        /// Chains to the text constructor, then adds the secondary text.
        /// </summary>
        public ShowMessageBoxEventArgs(object sender, Common.Enums.MessageType type, string message, string secondaryText)
            : this(sender, type, message)
        {
            SecondaryText = secondaryText;
        }

        /// <summary>
        /// Sets parameter instead of Message, so Message stays null on this path.
        /// </summary>
        public ShowMessageBoxEventArgs(object sender, Common.Enums.MessageType type, object para)
        {
            this.sender = sender;
            MessageBoxType = type;
            parameter = para;
        }
        public string Message { get; set; }

        public string SecondaryText { get; set; }

        public object sender { get; set; }

        public Common.Enums.MessageType MessageBoxType { get; set; }

        /// <summary>
        /// No constructor sets this, so it must be assigned after construction.
        /// </summary>
        public Exception MessageError { get; set; }
        public object parameter { get; set; }

    }
}
