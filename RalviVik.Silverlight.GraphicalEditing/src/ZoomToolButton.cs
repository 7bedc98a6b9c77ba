/*
 * Tool button that shows a zoom rate as a percentage in an optional template TextBlock. Once the
 * template is applied, the TextBlock is looked up and dropped if the ZoomToolDefinition in the
 * view model disables showing the rate. Changes to either ZoomRate or AnimatedZoomRate rewrite its
 * text through the same formatting, and AnimateZoomRateDisplay reports whether the definition asks
 * for animated display.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// ZoomToolButton is a FunctionToolButton, which supports zooming.
    /// </summary>
	[TemplatePart(Name = "ZoomRateTextBlockPART", Type = typeof(TextBlock))]
    public class ZoomToolButton : FunctionToolButton
    {
        #region Static 
        /// <summary>
        /// Setting either property updates the displayed text only while the TextBlock part is
        /// held.
        /// </summary>
        public static DependencyProperty ZoomRateProperty = DependencyProperty.Register("ZoomRate", typeof(Double), typeof(ZoomToolButton), new PropertyMetadata(OnZoomRatePropertyChanged));

        public static DependencyProperty AnimatedZoomRateProperty = DependencyProperty.Register("AnimatedZoomRate", typeof(Double), typeof(ZoomToolButton), new PropertyMetadata(OnAnimatedZoomRatePropertyChanged));       
        #endregion

        #region Fields
        /// <summary>
        /// Null before the template is applied, when the part is missing, or after GetParts
        /// discards it; every reader checks for null.
        /// </summary>
        private TextBlock zoomRateTextBlockPart;
        #endregion

        #region Contructors
        public ZoomToolButton()
        {
            // Selects the ZoomToolButton default style, whose template is expected to contain
            // ZoomRateTextBlockPART.
            DefaultStyleKey = typeof(ZoomToolButton);
        }
        #endregion

        #region Implementation
        #region Overrides

        /// <summary>
        /// Called when ApplyTemplate is called.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template child can only be looked up after the base template is applied.
            GetParts();
        }
        #endregion

        /// <summary>
        /// Gets the required template parts.
        /// </summary>
        private void GetParts()
        {
            zoomRateTextBlockPart = GetTemplateChild("ZoomRateTextBlockPART") as TextBlock;
			if (zoomRateTextBlockPart != null) {
				// The DataContext is read only at template time; if it is not a ZoomToolButtonVM
				// then, the TextBlock is kept and the rate is shown.
				ZoomToolButtonVM vm = DataContext as ZoomToolButtonVM;
				if (vm != null) {
					ZoomToolDefinition definition = vm.Definition as ZoomToolDefinition;
					if (definition != null && !definition.ShowCurrentZoomRate) {
						zoomRateTextBlockPart.Visibility = Visibility.Collapsed;
						// Clearing the field makes both change handlers skip text updates and
						// makes AnimateZoomRateDisplay return false.
						zoomRateTextBlockPart = null;
					}
				}
			}
        }

        /// <summary>
        /// Gets the TextBlock that displays the ZoomRate
        /// </summary>
        public TextBlock ZoomRateTextBlockPart
        {
            get { return zoomRateTextBlockPart; }
        }

        /// <summary>
        /// Gets the value indicating whether the zoom rate should be displayed animated.
        /// </summary>
        public bool AnimateZoomRateDisplay {
            get {
                bool animate = false;
                ZoomToolButtonVM vm = DataContext as ZoomToolButtonVM;
                if (vm != null) {
                    ZoomToolDefinition definition = vm.Definition as ZoomToolDefinition;
                    // A Definition that is not a ZoomToolDefinition gives false.
                    animate = definition != null &&
                              definition.AnimateZooming &&
                              definition.ShowCurrentZoomRate &&
                              ZoomRateTextBlockPart != null;
                }
                return animate;
            }
        }

        public Double ZoomRate
        {
            get { return (Double)GetValue(ZoomRateProperty); }
            set { 
                SetValue(ZoomRateProperty, value);
            }
        }

        private static void OnZoomRatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ZoomToolButton button = ((ZoomToolButton)d);
            Double zoomRate = (Double)e.NewValue;
            if (button.ZoomRateTextBlockPart != null) {
                button.ZoomRateTextBlockPart.Text = button.FormatZoomRate(zoomRate);
            }
        }

        public Double AnimatedZoomRate {
            get { return (Double)GetValue(AnimatedZoomRateProperty); }
            set {
                SetValue(AnimatedZoomRateProperty, value);
            }
        }

        /// <summary>
        /// Same text update as for ZoomRate, so whichever property changed last determines the
        /// displayed value.
        /// </summary>
        private static void OnAnimatedZoomRatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ZoomToolButton button = ((ZoomToolButton)d);
            Double zoomRate = (Double)e.NewValue;
            if (button.ZoomRateTextBlockPart != null) {
                button.ZoomRateTextBlockPart.Text = button.FormatZoomRate(zoomRate);
            }
        }

        private String FormatZoomRate(Object zoom)
        {
            Double zoomRate = (Double)zoom;
            // The rate is a fraction: 1.25 shows as "125%"; Math.Round rounds halves to even, so
            // 0.125 gives 12.5 and shows "12%".
            return (Math.Round(zoomRate * 100)).ToString() + "%";
        }
        #endregion
    }
}
