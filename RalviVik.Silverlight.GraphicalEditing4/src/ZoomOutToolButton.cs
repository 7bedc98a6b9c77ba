using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Button class for the zoom-out feature.
    /// </summary>
    public class ZoomOutToolButton : ZoomToolButton
    {
        /// <summary>
        /// Only a distinct type; uses the ZoomToolButton style.
        /// </summary>
        public ZoomOutToolButton()
            : base()
        {
        }


    }
}
