/*
 * Code-behind for the warning control that the popup in WarningIndicatorBehavior displays; its
 * txtInfo element shows the warning text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.Localization;
using System.Windows.Resources;

namespace RalviVik.Silverlight.Controls4
{
    public partial class WarningIndicatorControl : UserControl
    {

        public WarningIndicatorControl()
        {
            InitializeComponent();
        }

    }
}
