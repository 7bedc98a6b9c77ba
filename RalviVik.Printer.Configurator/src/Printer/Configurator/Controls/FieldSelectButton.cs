/*
 * A toggle button that exposes a target element name, which defaults to "No name", along with icon
 * and tooltip values as dependency properties for its style or template. After Loaded it caches
 * the FilterIconImage template part and the ToolTip attached to it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Printer.Configurator.Wrappers;
using GalaSoft.MvvmLight.Messaging;

namespace RalviVik.Printer.Configurator.Controls
{
    public class FieldSelectButton : ToggleButton
    {
        #region Dependency properties

        /// <summary>
        /// Reads as "No name" until a value is set, bound or styled.
        /// </summary>
        public static readonly DependencyProperty TargetElementNameProperty =
            DependencyProperty.Register("TargetElementName", typeof(String), typeof(FieldSelectButton),
            new PropertyMetadata("No name" /* Default value */));

        /// <summary>
        /// The remaining properties are registered without metadata and are only storage for
        /// bindings.
        /// </summary>
        public static readonly DependencyProperty NumericIconVisibilityProperty =
            DependencyProperty.Register("NumericIconVisibility", typeof(Visibility), typeof(FieldSelectButton), null);

        public static readonly DependencyProperty FontIconProperty =
            DependencyProperty.Register("FontIcon", typeof(String), typeof(FieldSelectButton), null);

        public static readonly DependencyProperty FontIconVisibilityProperty =
            DependencyProperty.Register("FontIconVisibility", typeof(Visibility), typeof(FieldSelectButton), null);

        public static readonly DependencyProperty IconForegroundProperty =
            DependencyProperty.Register("IconForeground", typeof(Brush), typeof(FieldSelectButton), null);

        public static readonly DependencyProperty FontIconTooltipProperty =
            DependencyProperty.Register("FontIconTooltip", typeof(String), typeof(FieldSelectButton), null);

        public static readonly DependencyProperty FilterIconProperty =
            DependencyProperty.Register("FilterIcon", typeof(ImageSource), typeof(FieldSelectButton), null);

        public static readonly DependencyProperty FilterIconTooltipProperty =
            DependencyProperty.Register("FilterIconTooltip", typeof(String), typeof(FieldSelectButton), null);

        #endregion

        #region Fields

        /// <summary>
        /// Filled in on Loaded. The image is null if the template has no Image named
        /// FilterIconImage, and the tooltip is null unless it was attached as a ToolTip object.
        /// </summary>
        private Image filterIconImage;
        private ToolTip filterIconImageTooltip;

        #endregion

        #region Constructors

        public FieldSelectButton()
        {
            DefaultStyleKey = typeof(FieldSelectButton);
            // The part is looked up on Loaded, so the template must already be applied by then.
            Loaded += new RoutedEventHandler(FieldSelectButton_Loaded);
        }

        private void FieldSelectButton_Loaded(object sender, RoutedEventArgs e)
        {
            GetParts();
        }

        #endregion

        #region Methods

        private void GetParts()
        {
            // A tooltip given as a plain string fails the cast and leaves filterIconImageTooltip
            // null.
            this.filterIconImage = this.GetTemplateChild("FilterIconImage") as Image;
            if (this.filterIconImage != null)
            {
                this.filterIconImageTooltip = ToolTipService.GetToolTip(this.filterIconImage) as ToolTip;
            }
        }

        /// <summary>
        /// The setter has no logic of its own, so setting this property in code has the same effect
        /// as setting it through a binding or style.
        /// </summary>
        public String TargetElementName
        {
            get
            {
                return (String)this.GetValue(TargetElementNameProperty);
            }
            set
            {
                this.SetValue(TargetElementNameProperty, value);
            }
        }

        /// <summary>
        /// Like every wrapper below, this one just reads and writes its dependency property.
        /// </summary>
        public Visibility NumericIconVisibility
        {
            get
            {
                return (Visibility)this.GetValue(NumericIconVisibilityProperty);
            }
            set
            {
                this.SetValue(NumericIconVisibilityProperty, value);
            }
        }

        public String FontIcon
        {
            get
            {
                return (String)this.GetValue(FontIconProperty);
            }
            set
            {
                this.SetValue(FontIconProperty, value);
            }
        }

        public Visibility FontIconVisibility
        {
            get
            {
                return (Visibility)this.GetValue(FontIconVisibilityProperty);
            }
            set
            {
                this.SetValue(FontIconVisibilityProperty, value);
            }
        }

        public Brush IconForeground
        {
            get
            {
                return (Brush)this.GetValue(IconForegroundProperty);
            }
            set
            {
                this.SetValue(IconForegroundProperty, value);
            }
        }

        public String FontIconTooltip
        {
            get
            {
                return (String)this.GetValue(FontIconTooltipProperty);
            }
            set
            {
                this.SetValue(FontIconTooltipProperty, value);
            }
        }

        public ImageSource FilterIcon
        {
            get
            {
                return (ImageSource)this.GetValue(FilterIconProperty);
            }
            set
            {
                this.SetValue(FilterIconProperty, value);
            }
        }

        public String FilterIconTooltip
        {
            get
            {
                return (String)this.GetValue(FilterIconTooltipProperty);
            }
            set
            {
                this.SetValue(FilterIconTooltipProperty, value);
            }
        }

        #endregion
    }
}
