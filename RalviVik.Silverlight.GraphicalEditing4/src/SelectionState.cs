namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// This enum defines what state the corresponding UI element is in regarding to
    /// the user's drawing and mouse selection operations which are required for line creation.
    /// The sequence of events for creating a new line is the following:
    /// Unselected-Highlighted-Selected-SelectedDragged-Selected-Unselected
    /// </summary>
    public enum SelectionState
    {
        /// <summary>
        /// Dragging returns to Selected before Unselected.
        /// </summary>
        Unselected, Highlighted, Selected, SelectedDragged
    }
}
