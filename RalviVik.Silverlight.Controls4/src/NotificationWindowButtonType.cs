namespace RalviVik.Silverlight.Controls4
{
    public enum NotificationWindowButtonType
    {
        /// <summary>
        /// Button values reported by ButtonClickedDelegate and stored in
        /// INotificationMessageArgs.DialogResult.
        /// </summary>
        Ok,
        Cancel,
        Yes,
        No,
        /// <summary>
        /// Don't show buttons: use window for your own GUI and functionality
        /// </summary>
        None,
        // Members the Printer Configurator (004) names: other names for the Yes and No buttons the dialog reports.
        Right = Yes,
        Apply = No,
        Negative = No,
        Button2 = Yes,
    }
}
