using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Specifies the state of a component with respect to user selection.
    /// </summary>
    public enum SelectionState
    {
        /// <summary>
        /// A diagram element is unselected.
        /// </summary>
        Unselected,
        /// <summary>
        /// A diagram element is hovered.
        /// </summary>
        Highlighted,
        /// <summary>
        /// A diagram element is selected.
        /// </summary>
        Selected,
        /// <summary>
        /// A diagram element is selected and currently dragged.
        /// </summary>
        SelectedDragged
    }
}
