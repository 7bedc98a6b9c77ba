/*
 * A zoom tool button that shows the zoom rate as a percentage in an optional template TextBlock.
 * Applying the template looks the part up and, through the DataContext's ZoomToolButtonVM, sets
 * its tooltip, or hides it when the definition turns the rate display off. Setting either ZoomRate
 * or AnimatedZoomRate rewrites the part's text through FormatZoomRate, so either one can drive the
 * display.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    [TemplatePart(Name = "ZoomRateTextBlockPART", Type = typeof(TextBlock))]
    public abstract class ZoomToolButton : FunctionToolButton
    {

        private TextBlock zoomRateTextBlockPart;

        public ZoomToolButton() : base()
        {
            // The derived zoom buttons shown set no key of their own, so they all use this default
            // style.
            DefaultStyleKey = typeof(ZoomToolButton);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            GetParts();
        }

        /// <summary>
        /// When ShowCurrentZoomRate is off, the part is collapsed and the field cleared, so text
        /// updates skip it. With no view model, the part is kept and gets no tooltip.
        /// </summary>
        private void GetParts()
        {
            zoomRateTextBlockPart = GetTemplateChild("ZoomRateTextBlockPART") as TextBlock;
            if (zoomRateTextBlockPart != null)
            {
                ZoomToolButtonVM zoomToolButtonVM = this.DataContext as ZoomToolButtonVM;

                if (zoomToolButtonVM != null)
                {
                    ToolTipService.SetToolTip(zoomRateTextBlockPart, zoomToolButtonVM.CurrentZoomRateToolTip);

                    ZoomToolDefinition zoomToolDef = zoomToolButtonVM.Definition as ZoomToolDefinition;

                    if (zoomToolDef != null && !zoomToolDef.ShowCurrentZoomRate)
                    {
                        zoomRateTextBlockPart.Visibility = Visibility.Collapsed;

                        zoomRateTextBlockPart = null;
                    }
                }
            }
        }

        public TextBlock ZoomRateTextBlockPart
        {
            get
            {
                // A null field makes each access repeat the lookup. This covers a template applied
                // later, but it also reruns the lookup every time while the rate display is off.
                if (zoomRateTextBlockPart == null)
                {
                    GetParts();
                }
                return zoomRateTextBlockPart;
            }
        }


        /// <summary>
        /// False when there is no view model or the text part is missing. A non-ZoomToolDefinition
        /// definition also gives false.
        /// </summary>
        public bool AnimateZoomRateDisplay
        {
            get
            {
                bool animate = false;

                ZoomToolButtonVM zoomToolButtonVM = this.DataContext as ZoomToolButtonVM;

                if (zoomToolButtonVM != null)
                {
                    ZoomToolDefinition zoomToolDef = zoomToolButtonVM.Definition as ZoomToolDefinition;

                    // Reading ZoomRateTextBlockPart here can trigger the template lookup.
                    animate = zoomToolDef != null && zoomToolDef.AnimateZooming && zoomToolDef.ShowCurrentZoomRate
                        && ZoomRateTextBlockPart != null;
                }
                return animate;
            }
        }

        public ZoomToolDefinition ZoomToolDefinition
        {
            get
            {
                return (this.DataContext as ZoomToolButtonVM).Definition as ZoomToolDefinition;
            }
        }


        public double ZoomRate
        {
            get { return (double)GetValue(ZoomRateProperty); }
            set { SetValue(ZoomRateProperty, value); }
        }

        /// <summary>
        /// Each change is pushed straight to the text part. With the part missing or hidden, only
        /// the value changes.
        /// </summary>
        public static DependencyProperty ZoomRateProperty =
            DependencyProperty.Register("ZoomRate", typeof(double), typeof(ZoomToolButton),
            new PropertyMetadata(new PropertyChangedCallback(OnZoomRatePropertyChanged)));


        private static void OnZoomRatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomToolButton zoomToolButtonVM = (ZoomToolButton)d;
            double zoomRate = (double)e.NewValue;

            if (zoomToolButtonVM.ZoomRateTextBlockPart != null)
            {
                zoomToolButtonVM.ZoomRateTextBlockPart.Text = zoomToolButtonVM.FormatZoomRate(zoomRate);
            }
        }

        /// <summary>
        /// Writes the text from ZoomRate, not AnimatedZoomRate, so the display matches the stored
        /// rate.
        /// </summary>
        public void UpdateZoomRateText()
        {
            if (ZoomRateTextBlockPart != null)
            {
                ZoomRateTextBlockPart.Text = FormatZoomRate(this.ZoomRate);
            }
        }

        public double AnimatedZoomRate
        {
            get { return (double)GetValue(AnimatedZoomRateProperty); }
            set { SetValue(AnimatedZoomRateProperty, value); }
        }

        /// <summary>
        /// Works like ZoomRateProperty but leaves ZoomRate untouched, so the shown text can differ
        /// from the stored rate until UpdateZoomRateText runs.
        /// </summary>
        public static DependencyProperty AnimatedZoomRateProperty =
            DependencyProperty.Register("AnimatedZoomRate", typeof(double), typeof(ZoomToolButton),
            new PropertyMetadata(new PropertyChangedCallback(OnAnimatedZoomRatePropertyChanged)));


        private static void OnAnimatedZoomRatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomToolButton zoomToolButton = (ZoomToolButton)d;
            double currentZoomRate = (double)e.NewValue;

            if (zoomToolButton.ZoomRateTextBlockPart != null)
            {
                zoomToolButton.ZoomRateTextBlockPart.Text = zoomToolButton.FormatZoomRate(currentZoomRate);
            }
        }

        /// <summary>
        /// Gives a whole percent using Math.Round's default round-half-to-even: 1.25 gives "125%",
        /// 0.333 gives "33%" and 0.125 gives "12%".
        /// </summary>
        private string FormatZoomRate(double zoomRate)
        {
            return Math.Round(zoomRate * 100).ToString() + "%";
        }

    }
}
