using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Specifies the state of a element, denoting, whether it is currently processed.
    /// </summary>
    public enum ProcessingState {
        /// <summary>
        /// The state of an element that is not being processed.
        /// </summary>
        Idle,
        /// <summary>
        /// The element is currently being processed.
        /// </summary>
        Processing,
        /// <summary>
        /// Processing of the element has failed.
        /// </summary>
        Error
    }
}
