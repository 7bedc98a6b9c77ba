using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Defines a set of properties that a notification window controller should proivde
    /// </summary>
    public interface INotificationMessageArgs : INotificationArgs
    {
        /// <summary>
        /// Gets or sets the result of the interaction with the user using notification window
        /// </summary>
        /// <value>The DialogResult.</value>
        NotificationWindowButtonType DialogResult { get; set; }
        /// <summary>
        /// Gets or sets the tag, attached to notification.
        /// </summary>
        /// <value>The tag.</value>
        object Tag { get; set; }
        /// <summary>
        /// Gets or sets the window, associated with notification.
        /// </summary>
        /// <value>The window.</value>
        ChildWindow Window { get; set; }
    }
}
