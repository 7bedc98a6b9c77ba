using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
	/// <summary>
	/// Tells how a newly created node is brought to its size. Each Inflate member starts from size
	/// 0,0; ExpandFromTopLeft starts from size 1,1.
	/// </summary>
	public enum NodeCreationAnimationType {
        /// <summary>
        /// Creates a node without animations.
        /// </summary>
        None,
        /// <summary>
        /// Expands a collapsed (size=0,0) node from its origin (top-left).
        /// </summary>
        InflateFromOrigin,
        /// <summary>
        /// Expands a collapsed (size=0,0) from its origin (center).
        /// </summary>
        InflateFromCenter,
        /// <summary>
        /// Expands an expanded (size=1,1) node from its origin (top-left).
        /// </summary>
        ExpandFromTopLeft
    }
}
