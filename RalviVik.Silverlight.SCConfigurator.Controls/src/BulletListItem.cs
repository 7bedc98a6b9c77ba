/*
 * Templated control carrying two strings, TextNumber and TextText, as dependency properties so its
 * template can bind to them; its look comes from the default style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.SCConfigurator.Controls
{
    public class BulletListItem : Control
    {
        /// <summary>
        /// Registered with no metadata, so the default value is null and no change callback runs.
        /// </summary>
        public static readonly DependencyProperty TextNumberProperty = DependencyProperty.Register(
                "TextNumber", typeof(string), typeof(BulletListItem), null);

        public static readonly DependencyProperty TextTextProperty = DependencyProperty.Register(
                "TextText", typeof(string), typeof(BulletListItem), null);
 
        public BulletListItem()
        {
            // Makes the framework look up the default style keyed by BulletListItem; a Control
            // without a template renders nothing.
            this.DefaultStyleKey = typeof(BulletListItem);
        }

        public string TextNumber
        {
            get { return (string)GetValue(TextNumberProperty); }
            set { SetValue(TextNumberProperty, value); }
        }

        public string TextText
        {
            get { return (string)GetValue(TextTextProperty); }
            set { SetValue(TextTextProperty, value); }
        }
    }
}
