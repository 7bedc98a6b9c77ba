namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// This enum defines if the snapping visual feedback to the user is turned on or off.
    /// </summary>
    public enum SnapState
    {
        /// <summary>
        /// Whether snapping is shown to the user.
        /// </summary>
        NoSnapping, Snapping
    }
}
