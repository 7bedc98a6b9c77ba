namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Delegate to be used as callback to handle button click events
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The result of interaction with the user, expressed as  <see cref="NotificationWindowButtonType"/> value</param>
    public delegate void ButtonClickedDelegate(object sender, NotificationWindowButtonType e);
}
