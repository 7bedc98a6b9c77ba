using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Determines, which LinkLayouter should be used.
    /// </summary>
    public enum LinkLayoutType {
        /// <summary>
        /// Forces the usage of a StraightLineLayouter.
        /// </summary>
		StraightLine,
        /// <summary>
        /// Forces the usage of an OthogonalLayouter.
        /// </summary>
        Orthogonal
    }
}
