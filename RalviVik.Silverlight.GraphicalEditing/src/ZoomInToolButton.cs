using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// ZoomInToolButton is a ZoomToolButton.
    /// </summary>
    public class ZoomInToolButton : ZoomToolButton
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of class ZoomInToolButton.
        /// </summary>
        public ZoomInToolButton()
        {
        }
        #endregion
    }
}
