namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    /// <summary>
    /// The grouped list selection changed event args.
    /// </summary>
    public class GroupedListSelectionChangedEventArgs
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets SelectedItem.
        /// </summary>
        public object SelectedItem { get; set; }

        #endregion
    }
}
