using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Button class for the feature of fitting a document to the page.
    /// </summary>
    public class ZoomToFitPageToolButton : ZoomToolButton
    {
        /// <summary>
        /// Only a distinct type for the fit-page zoom; uses the ZoomToolButton style.
        /// </summary>
        public ZoomToFitPageToolButton()
            : base()
        {
        }

    }
}
