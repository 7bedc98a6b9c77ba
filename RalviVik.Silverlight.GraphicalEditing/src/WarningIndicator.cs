using System.Windows.Controls;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Represents a red exlamation mark that can be used to indicate ivalid state.
    /// </summary>
    public class WarningIndicator : Control
    {
        /// <summary>
        /// Initializes a new instance of class WarningIndicator
        /// </summary>
        public WarningIndicator()
        {
            // Makes the control look up its default template under its own type.
            DefaultStyleKey = typeof(WarningIndicator);
        }
    }
}
