namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Specifies different types of zoom calculation.
    /// </summary>
    public enum ZoomType {
        /// <summary>
        /// Each member chooses a different way to compute the new zoom rate.
        /// </summary>
        ZoomIn,
        ZoomOut,
        ZoomToFit,
        ZoomToDefault,
        ZoomToRate
    }
}
