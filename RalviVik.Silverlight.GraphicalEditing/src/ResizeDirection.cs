namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Specifies the corner/ border of an element the user has grabbed to resize it.
    /// </summary>
    public enum ResizeDirection {
        /// <summary>
        /// Resize element by borderding the upper edge of the diagram.
        /// </summary>
        North,
        /// <summary>
        /// The upper right corner of the diagram.
        /// </summary>
        NorthEast,
        /// <summary>
        /// Resize element by borderding the right edge of the diagram.
        /// </summary>
        East,
        /// <summary>
        /// The lower right corner of the diagram.
        /// </summary>
        SouthEast,
        /// <summary>
        /// Resize element by borderding the lower edge of the diagram.
        /// </summary>
        South,
        /// <summary>
        /// The lower left corner of the diagram.
        /// </summary>
        SouthWest,
        /// <summary>
        /// Resize element by borderding the left edge of the diagram.
        /// </summary>
        West,
        /// <summary>
        /// The upper left corner of the diagram.
        /// </summary>
        NorthWest
    }
}
