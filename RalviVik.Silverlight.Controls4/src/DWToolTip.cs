using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    public class DWToolTip : ToolTip
    {
        /// <summary>
        /// Identifies the <see cref="P:DWToolTip.Title"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(
                TitlePropertyName,
                typeof(string),
                typeof(DWToolTip),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Identifies the Text dependency property; like Title, it defaults to an empty string.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                TextPropertyName,
                typeof(string),
                typeof(DWToolTip),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// These are const, so the registrations above can use them regardless of declaration
        /// order; they match the wrapper property names.
        /// </summary>
        public const string TitlePropertyName = "Title";

        public const string TextPropertyName = "Text";


        /// <summary>
        /// Initializes a new instance of the <b>DWToolTip</b> class.
        /// </summary>
        public DWToolTip()
        {
            // This style is defined in themes/generic.xaml
            DefaultStyleKey = typeof(DWToolTip);
        }

        /// <summary>
        /// Initializes a new instance of the <b>DWToolTip</b> class.
        /// </summary>
        public DWToolTip(string title, string text)
            : this()
        {
            // These set local values, which take precedence over style setters; null is stored as
            // null, not as the default.
            Title = title;
            Text = text;
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            // This returns an empty string until a value is set.
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
