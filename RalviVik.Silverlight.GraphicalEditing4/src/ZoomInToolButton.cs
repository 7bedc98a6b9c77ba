using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Button class for the zoom-in feature.
    /// </summary>
    public class ZoomInToolButton : ZoomToolButton
    {
        /// <summary>
        /// Only a distinct type; uses the ZoomToolButton style.
        /// </summary>
        public ZoomInToolButton()
            : base()
        {
        }

    }
}
