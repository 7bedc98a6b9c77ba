namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// This enum defines whether the app is busy or not.
    /// </summary>
    public enum ProcessingState
    {
        /// <summary>
        /// Error is a separate state, apart from Idle.
        /// </summary>
        Idle, Processing, Error
    }
}
