namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// This enum defines the hot areas for button triggering of resize operations.
    /// </summary>
    public enum ResizeDirection
    {
        /// <summary>
        /// Eight handles, clockwise from North.
        /// </summary>
        North, NorthEast, East, SouthEast, South, SouthWest, West, NorthWest
    }
}
