namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Specifies the type of the notification message
    /// </summary>
    public enum NotificationMessageType
    {
        /// <summary>
        /// The message is warning one
        /// </summary>
        Warning,
        /// <summary>
        /// The message is error one
        /// </summary>
        Error,
        /// <summary>
        /// The message contains information
        /// </summary>
        Info,
        /// <summary>
        /// The message is question one
        /// </summary>
        Question,
        /// <summary>
        /// The message is informational one
        /// </summary>
        Processing,
        // Members the Printer Configurator (004) names.
        Information = Info,
        Confirmation = Question,
    }
}
