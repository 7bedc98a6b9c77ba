namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Defines dialog buttons that are displayed on a notification window
    /// </summary>
    public enum NotificationMessageButtons
    {
        /// <summary>
        /// The message box displays no buttons.
        /// </summary>
        None,
        /// <summary>
        /// The message box displays OK buttons.
        /// </summary>
        OK,
        /// <summary>
        /// The message box displays Yes and No buttons.
        /// </summary>
        YesNo,
        /// <summary>
        /// The message box displays Yes, No, and Cancel buttons.
        /// </summary>
        YesNoCancel,
        /// <summary>
        /// The message box displays OK and Cancel buttons.
        /// </summary>
        OKCancel,
    }
}
