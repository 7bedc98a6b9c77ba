namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// This enum defines what state the UI is in regarding to line creation.
    /// </summary>
    public enum ConnectionState
    {
        /// <summary>
        /// States in the order a link is created.
        /// </summary>
        Unconnected, UnconnectedFocused, Connecting, Connected
    }
}
