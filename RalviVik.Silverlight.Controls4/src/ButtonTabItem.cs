/*
 * Tab item with its own default style and an optional Picture image, whose PictureVisibility is
 * collapsed on load when no picture is set. Both properties are registered with TabItem as owner
 * type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalviVik.Silverlight.Controls4
{
  public class ButtonTabItem : TabItem
  {
    public ButtonTabItem()
      : base()
    {
        DefaultStyleKey = typeof(ButtonTabItem);
        Loaded += new RoutedEventHandler(ButtonTabItem_Loaded);
    }

    void ButtonTabItem_Loaded(object sender, RoutedEventArgs e)
    {
        // The check runs at load only: clearing Picture later does not collapse the image, and
        // setting it later does not make it visible again.
        if (this.Picture == null)
        {
            this.PictureVisibility = System.Windows.Visibility.Collapsed;
        }
    }

    public static readonly DependencyProperty PictureProperty =
            DependencyProperty.Register("Picture", typeof(ImageSource), typeof(TabItem), null);

    public ImageSource Picture
    {
        get { return (ImageSource)GetValue(PictureProperty); }
        set { SetValue(PictureProperty, value); }
    }


    public static readonly DependencyProperty PictureVisibilityProperty =
        DependencyProperty.Register("PictureVisibility", typeof(Visibility), typeof(TabItem), null);

    public Visibility PictureVisibility
    {
        get { return (Visibility)GetValue(PictureVisibilityProperty); }
        set { SetValue(PictureVisibilityProperty, value); }
    }
  }
}
