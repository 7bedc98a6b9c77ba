using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Specifies the canvas, which serves as a host for the drawing operation.
    /// </summary>
    public enum DrawingHostType {
        /// <summary>
        /// The Canvas on the Diagram.
        /// </summary>
        DrawingCanvas,
        /// <summary>
        /// The Canvas on the DiagramRootCanvas.
        /// </summary>
        RootCanvas,
        /// <summary>
        /// The parent of the DiagramRootCanvas.
        /// </summary>
        External
    }
}
