/*
 * Defines a Button with a Picture dependency property holding an ImageSource, and sets
 * DefaultStyleKey to ImageButton so the default style looked up for it is keyed by ImageButton.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalviVik.Silverlight.Controls4
{
  public class ImageButton : Button
  {
    public ImageButton()
    {
      DefaultStyleKey = typeof (ImageButton);
    }

    public static readonly DependencyProperty PictureProperty =
      DependencyProperty.Register("Picture", typeof (ImageSource), typeof (ImageButton), null);

    public ImageSource Picture
    {
      get { return (ImageSource) GetValue(PictureProperty); }
      set { SetValue(PictureProperty, value); }
    }
  }
}
