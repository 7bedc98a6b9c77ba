namespace RalviVik.Wpf.Controls
{
    /// <summary>
    /// The kind of message a DWDialog shows; it picks the dialog's symbol. The lower-case names are the
    /// ones the log collector client (051) uses for the same kinds.
    /// </summary>
    public enum DWNotificationType
    {
        Information,
        Question,
        Warning,
        Error,
        progress,
        hint = Information,
        error = Error
    }

    /// <summary>
    /// The buttons a DWDialog offers. Zero offers none (a progress dialog). The lower-case names are the
    /// ones the log collector client (051) uses.
    /// </summary>
    public enum DWDialogButtons
    {
        Ok = 1,
        YesNo = 2,
        ok = Ok,
        yesno = YesNo
    }

    /// <summary>
    /// The button the user pressed; None while the dialog is open or when it was closed otherwise.
    /// </summary>
    public enum DWDialogResult
    {
        None,
        Ok,
        Yes,
        No
    }
}
