namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Specifies the current positioning of items
    /// </summary>
    public enum ItemPosition
    {
        /// <summary>
        /// The first
        /// </summary>
        First,
        /// <summary>
        /// The middle
        /// </summary>
        Middle,
        /// <summary>
        /// The last
        /// </summary>
        Last
    }
}
