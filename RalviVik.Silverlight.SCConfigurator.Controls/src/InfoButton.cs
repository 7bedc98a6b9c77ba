/*
 * A standard button that adds a bindable Picture image property and takes its default look from
 * the style keyed to InfoButton.
 */
using System.Windows;
using System.Windows.Media;

namespace RalviVik.Silverlight.SCConfigurator.Controls
{
    public class InfoButton : System.Windows.Controls.Button
    {
        /// <summary>
        /// Registered without metadata, so it defaults to null and has no change callback.
        /// </summary>
        public static readonly DependencyProperty PictureProperty = DependencyProperty.Register(
            "Picture", typeof (ImageSource), typeof (InfoButton), null);

        public InfoButton()
        {
            this.DefaultStyleKey = typeof (InfoButton);
        }

        public ImageSource Picture
        {
            get { return (ImageSource) GetValue(PictureProperty); }
            set { SetValue(PictureProperty, value); }
        }
    }
}
