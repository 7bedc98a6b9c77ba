using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Defines the different types of diagram tools, that are evaluated by the ToolView.
    /// </summary>
	public enum ToolType {
        /// <summary>
        /// No tool is active.
        /// </summary>
		None = 0,
		/// <summary>
		/// Each tool has a fixed explicit value, so reordering the members does not change stored
		/// or compared numbers.
		/// </summary>
		AddNode = 1,
		AddLink = 2,
        Select = 3,
		Pan = 4,
		ZoomIn = 5,
        ZoomOut = 6,
        Delete = 7
    }
}
