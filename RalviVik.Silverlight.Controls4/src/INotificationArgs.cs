using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Defines a set of properties that notification should proivde
    /// </summary>
    public interface INotificationArgs
    {
        /// <summary>
        /// Gets/sets information about the type of the notification
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// Gets or sets the main text of the notification.
        /// </summary>
        string MainText { get; set; }
        /// <summary>
        /// Gets or sets the secondary text, which is not displayed on view layer of notification window.
        /// </summary>
        string SecondaryText { get; set; }
    }
}
