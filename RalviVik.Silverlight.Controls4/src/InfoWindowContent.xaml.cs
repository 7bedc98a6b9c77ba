/*
 * Code-behind for a user control whose layout is loaded from XAML by InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
  public partial class InfoWindowContent : UserControl
  {
    public InfoWindowContent()
    {
      // Required to initialize variables
      InitializeComponent();
    }
  }
}
