/*
 * Defines a Button whose Picture dependency property carries an ImageSource, with DefaultStyleKey
 * set to IconButton so a template keyed by that type can present the picture.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalviVik.Silverlight.Controls4
{
  public class IconButton : Button
  {
    public IconButton()
    {
      DefaultStyleKey = typeof (IconButton);
    }

    public static readonly DependencyProperty PictureProperty =
      DependencyProperty.Register("Picture", typeof (ImageSource), typeof (IconButton), null);

    public ImageSource Picture
    {
      get { return (ImageSource) GetValue(PictureProperty); }
      set { SetValue(PictureProperty, value); }
    }
  }
}
