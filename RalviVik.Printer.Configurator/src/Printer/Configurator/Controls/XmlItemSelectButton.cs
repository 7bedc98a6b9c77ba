using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace RalviVik.Printer.Configurator.Controls
{
    /// <summary>
    /// Represents button which is used to select an item in treeview.
    /// </summary>
    public class XmlItemSelectButton : ToggleButton
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlItemSelectButton"/> class.
        /// </summary>
        public XmlItemSelectButton()
            : base()
        {
            // The default style key ties the control to its own implicit theme style; without it
            // the plain ToggleButton template is used and none of the properties below appear.
            DefaultStyleKey = typeof(XmlItemSelectButton);
        }

        /// <summary>
        /// When CanBeSelected is false a click does not toggle IsChecked, and the Click event and
        /// any command are skipped as well, so rows that cannot be selected ignore clicks.
        /// </summary>
        protected override void OnClick()
        {
            // Update IsChecked property only when the item select toggle button is enabled
            if (CanBeSelected)
            {
                base.OnClick();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="XmlItemSelectButton"/> can be selected.
        /// </summary>
        /// <value><c>true</c> if this <see cref="XmlItemSelectButton"/> can be selected; otherwise, <c>false</c>.</value>
        public bool CanBeSelected
        {
            get { return (bool)GetValue(CanBeSelectedProperty); }
            set { SetValue(CanBeSelectedProperty, value); }
        }
        /// <summary>
        /// With null metadata the default is false, so a row cannot be selected until CanBeSelected
        /// is set.
        /// </summary>
        public static readonly DependencyProperty CanBeSelectedProperty =
            DependencyProperty.Register("CanBeSelected", typeof(bool), typeof(XmlItemSelectButton), null);

        /// <summary>
        /// Gets or sets the expand icon visibility.
        /// </summary>
        /// <value>The expand icon visibility.</value>
        public Visibility ExpandIconVisibility
        {
            get { return (Visibility)GetValue(ExpandIconVisibilityProperty); }
            set { SetValue(ExpandIconVisibilityProperty, value); }
        }
        /// <summary>
        /// Every Visibility property registered here with null metadata defaults to Visible, so
        /// each icon shows unless the binding or the style hides it.
        /// </summary>
        public static readonly DependencyProperty ExpandIconVisibilityProperty =
            DependencyProperty.Register("ExpandIconVisibility", typeof(Visibility), typeof(XmlItemSelectButton), null);

        /// <summary>
        /// Gets or sets the caption of this <see cref="XmlItemSelectButton"/>.
        /// </summary>
        /// <value>The caption.</value>
        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(XmlItemSelectButton), null);


        /// <summary>
        /// With null metadata the default is a default FontWeight struct, not the inherited font
        /// weight; the style or a binding should set it.
        /// </summary>
        public FontWeight CaptionFontWeight
        {
            get { return (FontWeight)GetValue(CaptionFontWeightProperty); }
            set { SetValue(CaptionFontWeightProperty, value); }
        }
        public static readonly DependencyProperty CaptionFontWeightProperty =
            DependencyProperty.Register("CaptionFontWeight", typeof(FontWeight), typeof(XmlItemSelectButton), null);


        /// <summary>
        /// Gets or sets the numeric icon visibility.
        /// </summary>
        /// <value>The numeric icon visibility.</value>
        public Visibility NumericIconVisibility
        {
            get { return (Visibility)GetValue(NumericIconVisibilityProperty); }
            set { SetValue(NumericIconVisibilityProperty, value); }
        }
        public static readonly DependencyProperty NumericIconVisibilityProperty =
            DependencyProperty.Register("NumericIconVisibility", typeof(Visibility), typeof(XmlItemSelectButton), null);


        /// <summary>
        /// Gets or sets the FontIcon of this <see cref="XmlItemSelectButton"/>.
        /// </summary>
        /// <value>The FontIcon.</value>
        public string FontIcon
        {
            get { return (string)GetValue(FontIconProperty); }
            set { SetValue(FontIconProperty, value); }
        }
        public static readonly DependencyProperty FontIconProperty =
            DependencyProperty.Register("FontIcon", typeof(string), typeof(XmlItemSelectButton), null);

        /// <summary>
        /// Gets or sets the FontIcon visibility.
        /// </summary>
        /// <value>The FontIcon visibility.</value>
        public Visibility FontIconVisibility
        {
            get { return (Visibility)GetValue(FontIconVisibilityProperty); }
            set { SetValue(FontIconVisibilityProperty, value); }
        }
        public static readonly DependencyProperty FontIconVisibilityProperty =
            DependencyProperty.Register("FontIconVisibility", typeof(Visibility), typeof(XmlItemSelectButton), null);


        /// <summary>
        /// Gets or sets the icon foreground.
        /// </summary>
        /// <value>The icon foreground.</value>
        public Brush IconForeground
        {
            // The default is null, so icons get no brush of their own unless IconForeground is set
            // by the style or a binding.
            get { return (Brush)GetValue(IconForegroundProperty); }
            set { SetValue(IconForegroundProperty, value); }
        }
        public static readonly DependencyProperty IconForegroundProperty =
            DependencyProperty.Register("IconForeground", typeof(Brush), typeof(XmlItemSelectButton), null);


        /// <summary>
        /// Gets or sets the font icon tooltip.
        /// </summary>
        /// <value>The font icon tooltip.</value>
        public string FontIconTooltip
        {
            get { return (string)GetValue(FontIconTooltipProperty); }
            set { SetValue(FontIconTooltipProperty, value); }
        }
        public static readonly DependencyProperty FontIconTooltipProperty =
            DependencyProperty.Register("FontIconTooltip", typeof(string), typeof(XmlItemSelectButton), null);


        /// <summary>
        /// Gets or sets the font icon of this <see cref="XmlItemSelectButton"/>, a group node may have more than one font icons.
        /// </summary>
        /// <value>The font icon.</value>
        public string GroupFontIcon
        {
            get { return (string)GetValue(GroupFontIconProperty); }
            set { SetValue(GroupFontIconProperty, value); }
        }
        public static readonly DependencyProperty GroupFontIconProperty =
            DependencyProperty.Register("GroupFontIcon", typeof(string), typeof(XmlItemSelectButton), null);

        /// <summary>
        /// Gets or sets the group font icon visibility, a group node may have more than one font icons.
        /// </summary>
        /// <value>The group font icon visibility.</value>
        public Visibility GroupFontIconVisibility
        {
            get { return (Visibility)GetValue(GroupFontIconVisibilityProperty); }
            set { SetValue(GroupFontIconVisibilityProperty, value); }
        }
        public static readonly DependencyProperty GroupFontIconVisibilityProperty =
            DependencyProperty.Register("GroupFontIconVisibility", typeof(Visibility), typeof(XmlItemSelectButton), null);


        /// <summary>
        /// Gets or sets the group font icon tooltip, a group node may have more than one font icons.
        /// </summary>
        /// <value>The group font icon tooltip.</value>
        public string GroupFontIconTooltip
        {
            get { return (string)GetValue(GroupFontIconTooltipProperty); }
            set { SetValue(GroupFontIconTooltipProperty, value); }
        }
        public static readonly DependencyProperty GroupFontIconTooltipProperty =
            DependencyProperty.Register("GroupFontIconTooltip", typeof(string), typeof(XmlItemSelectButton), null);
    }
}
