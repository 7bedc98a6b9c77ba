namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Specifies whether a tool is in snapping state.
    /// </summary>
    public enum SnapState {
        /// <summary>
        /// Snapping is disabled for a tool
        /// </summary>
        NoSnapping,
        /// <summary>
        /// Snapping is enabled for a tool.
        /// </summary>
        Snapping
    }
}
