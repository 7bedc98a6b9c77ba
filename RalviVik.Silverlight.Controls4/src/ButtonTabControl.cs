/*
 * Tab control that looks up its default style under its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
  public class ButtonTabControl : TabControl
  {
    public ButtonTabControl()
      : base()
    {
        DefaultStyleKey = typeof(ButtonTabControl);
    }

  }
}
