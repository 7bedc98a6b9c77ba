/*
 * Declares a zoom-out tool button type that adds no members or behavior to ZoomToolButton; its
 * constructor does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// ZoomOutToolButton is a ZoomToolButton.
    /// </summary>
    public class ZoomOutToolButton : ZoomToolButton
    {
        #region Constructors
        public ZoomOutToolButton()
        {
        }
        #endregion
    }
}
