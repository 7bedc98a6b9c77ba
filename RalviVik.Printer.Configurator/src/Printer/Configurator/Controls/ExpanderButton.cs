/*
 * A toggle button that holds icon and tooltip values as dependency properties and opens its icon
 * tooltips itself. After Loaded, GetParts caches the FilterIconImage, FontIcon and NumericIcon
 * template parts, each with any ToolTip attached to it. Outside code passes mouse events in
 * through OnMouseEntered, OnMouseLeft and OnMouseMoved. The move handler checks the pointer
 * against each cached icon and sets that icon's tooltip IsOpen to match. Passing events in has no
 * effect on tooltips until the control has loaded and its template supplies the parts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using RalviVik.Silverlight.GraphicalEditing4;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using System.Windows.Threading;
using RalviVik.Silverlight.Common;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Controls;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Printer.Configurator.Model;

namespace RalviVik.Printer.Configurator.Controls
{
    public class ExpanderButton : ToggleButton
    {
        #region Dependency properties

        /// <summary>
        /// These properties are only storage that a style or template can bind to, and the CLR
        /// wrappers below just get and set them.
        /// </summary>
        public static readonly DependencyProperty NumericIconVisibilityProperty =
            DependencyProperty.Register("NumericIconVisibility", typeof(Visibility), typeof(ExpanderButton), null);

        public static readonly DependencyProperty FontIconProperty =
            DependencyProperty.Register("FontIcon", typeof(String), typeof(ExpanderButton), null);

        public static readonly DependencyProperty FontIconVisibilityProperty =
            DependencyProperty.Register("FontIconVisibility", typeof(Visibility), typeof(ExpanderButton), null);

        public static readonly DependencyProperty IconForegroundProperty =
            DependencyProperty.Register("IconForeground", typeof(Brush), typeof(ExpanderButton), null);

        public static readonly DependencyProperty FontIconTooltipProperty =
            DependencyProperty.Register("FontIconTooltip", typeof(String), typeof(ExpanderButton), null);

        /// <summary>
        /// The only property here registered with a change callback, and that callback does
        /// nothing.
        /// </summary>
        public static readonly DependencyProperty FilterIconProperty =
            DependencyProperty.Register("FilterIcon", typeof(ImageSource), typeof(ExpanderButton),
            new PropertyMetadata(OnFilterIconChanged));

        public static readonly DependencyProperty FilterIconTooltipProperty =
            DependencyProperty.Register("FilterIconTooltip", typeof(String), typeof(ExpanderButton), null);

        #endregion

        #region Fields

        /// <summary>
        /// Template parts and their tooltips are filled in by GetParts on Loaded. They stay null
        /// before then, or when the template lacks a part, and OnMouseMoved skips any icon whose
        /// part or tooltip is null.
        /// </summary>
        private Image filterIconImage;
        private ToolTip filterIconImageTooltip;
        private TextBlock fontIcon;
        private ToolTip fontIconTooltip;
        private TextBlock numericIcon;
        private ToolTip numericIconTooltip;

        #endregion

        #region Constructors

        public ExpanderButton()
        {
            DefaultStyleKey = typeof(ExpanderButton);
            // The parts are looked up on Loaded, so the template must already be applied by then.
            Loaded += new RoutedEventHandler(ExpanderButton_Loaded);
        }

        private void ExpanderButton_Loaded(object sender, RoutedEventArgs e)
        {
            GetParts();
        }

        #endregion

        #region Methods

        private void GetParts()
        {
            // Only a ToolTip object attached through ToolTipService is kept. A tooltip given as a
            // plain string or other content makes the cast return null, and that icon's tooltip is
            // then never opened or closed here.
            this.filterIconImage = this.GetTemplateChild("FilterIconImage") as Image;
            if (this.filterIconImage != null)
            {
                this.filterIconImageTooltip = ToolTipService.GetToolTip(this.filterIconImage) as ToolTip;
            }

            this.fontIcon = this.GetTemplateChild("FontIcon") as TextBlock;
            if (this.fontIcon != null)
            {
                this.fontIconTooltip = ToolTipService.GetToolTip(this.fontIcon) as ToolTip;
            }

            this.numericIcon = this.GetTemplateChild("NumericIcon") as TextBlock;
            if (this.numericIcon != null)
            {
                this.numericIconTooltip = ToolTipService.GetToolTip(this.numericIcon) as ToolTip;
            }
        }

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

        private static void OnFilterIconChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {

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

        /// <summary>
        /// Lets code outside this class drive the button's protected mouse-enter handling.
        /// </summary>
        internal void OnMouseEntered(MouseEventArgs e)
        {
            this.OnMouseEnter(e);
        }

        /// <summary>
        /// Runs the move logic after the leave handling, using the same position. This closes the
        /// tooltip of any icon whose bounds no longer hold the point.
        /// </summary>
        internal void OnMouseLeft(MouseEventArgs e)
        {
            this.OnMouseLeave(e);
            this.OnMouseMoved(e);
        }

        internal void OnMouseMoved(MouseEventArgs e)
        {
            // Each icon follows the same rule. Its tooltip opens while the pointer is inside the
            // icon's bounds and its content is a non-empty string, and closes once the pointer is
            // outside. Unlike the other two icons, the filter icon is checked whatever its
            // Visibility.
            if (this.filterIconImage != null && this.filterIconImageTooltip != null)
            {
                Point p1 = e.GetPosition(this.filterIconImage);
                if (this.IsPointWithinElement(p1, this.filterIconImage))
                {
                    String filterIconTooltip = this.filterIconImageTooltip.Content as String;
                    // When the tooltip content is empty or not a string, the tooltip keeps its
                    // current IsOpen state instead of opening.
                    if (!String.IsNullOrEmpty(filterIconTooltip))
                    {
                        this.filterIconImageTooltip.IsOpen = true;
                    }
                }
                else
                {
                    this.filterIconImageTooltip.IsOpen = false;
                }
            }

            // The font icon is only checked while it is Visible, so a collapsed icon's tooltip is
            // neither opened nor closed here.
            if (this.fontIcon != null && this.fontIconTooltip != null && this.fontIcon.Visibility == Visibility.Visible)
            {
                Point p1 = e.GetPosition(this.fontIcon);
                if (this.IsPointWithinElement(p1, this.fontIcon))
                {
                    String fontIconTooltip = this.fontIconTooltip.Content as String;
                    if (!String.IsNullOrEmpty(fontIconTooltip))
                    {
                        this.fontIconTooltip.IsOpen = true;
                    }
                }
                else
                {
                    this.fontIconTooltip.IsOpen = false;
                }
            }

            // Same visibility rule as the font icon.
            if (this.numericIcon != null && this.numericIconTooltip != null && this.numericIcon.Visibility == Visibility.Visible)
            {
                Point p1 = e.GetPosition(this.numericIcon);
                if (this.IsPointWithinElement(p1, this.numericIcon))
                {
                    String numericIconTooltip = this.numericIconTooltip.Content as String;
                    if (!String.IsNullOrEmpty(numericIconTooltip))
                    {
                        this.numericIconTooltip.IsOpen = true;
                    }
                }
                else
                {
                    this.numericIconTooltip.IsOpen = false;
                }
            }
        }

        /// <summary>
        /// The point is relative to the element, so the test box runs from 0 to ActualWidth and
        /// from 0 to ActualHeight with the edges included. For example, on a 16 by 16 icon the
        /// point (16, 0) is inside and (16.5, 0) is not.
        /// </summary>
        private Boolean IsPointWithinElement(Point p, FrameworkElement elem)
        {
            return (p.X >= 0 && p.Y >= 0 &&
                p.X <= elem.ActualWidth && p.Y <= elem.ActualHeight);
        }

        #endregion
    }
}
