using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Indicates the direction of an orthogonal LinkSegment.
    /// </summary>
    public enum OrthogonalDirection{
        /// <summary>
        /// Marks a segment with no orthogonal direction. The other values are compass angles in
        /// degrees, clockwise from North.
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// +Y
        /// </summary>
		North = 0,
        /// <summary>
        /// +X
        /// </summary>
		East = 90,
        /// <summary>
        /// -Y
        /// </summary>
		South = 180,
        /// <summary>
        /// -X
        /// </summary>
		West = 270
    }
}
