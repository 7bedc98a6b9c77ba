/*
 * A LinkView subclass that uses its own type as the default style key, so its look comes from the
 * style keyed to it; the second constructor also attaches a link view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using RalviVik.Silverlight.GraphicalEditing4;
using System.Windows.Media.Animation;
using GalaSoft.MvvmLight.Command;

namespace RalviVik.Printer.Configurator.Controls
{
    public class ColumnConnectionView : LinkView
    {
        public ColumnConnectionView()
        {
            DefaultStyleKey = typeof(ColumnConnectionView);
        }

        public ColumnConnectionView(LinkVM linkVM)
            : this()
        {
            Link = linkVM;
        }
    }
}
