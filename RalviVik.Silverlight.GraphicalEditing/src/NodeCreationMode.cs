using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Specifies, how nodes are created using the NodeToolButton.
    /// </summary>
    public enum NodeCreationMode {
        /// <summary>
        /// Creates nodes of default size, when clicking.
        /// </summary>
		Place,
        /// <summary>
        /// Creates nodes by drawing (rubberbanding).
        /// </summary>
        Draw
    }
}
