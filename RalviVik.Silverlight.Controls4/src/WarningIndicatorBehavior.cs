/*
 * Shows a warning popup next to a framework element whenever a bound validator reports a failure.
 * The constructor builds a Popup that holds a WarningIndicatorControl, and the dependency
 * properties push text, tooltip and placement into that control and popup. Assigning a Validator
 * subscribes to its ValidationRaised event. On that event, or when the element loads, SetPopup
 * opens the popup if ValidateCallback returns false and closes it otherwise. The popup's offsets
 * are recomputed when the element or the control changes size and when the popup opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Attach to any FrameworkElement in XAML; the element is reached through AssociatedObject only
    /// after OnAttached has run.
    /// </summary>
    public class WarningIndicatorBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// The popup and the control inside it are created once per behavior instance in the
        /// constructor and reused for every open and close.
        /// </summary>
        Popup ctrlHolder;
        WarningIndicatorControl warnCtrl;

        #region Position
        /// <summary>
        /// A change to Position repositions the popup immediately; before attachment the update
        /// returns early because AssociatedObject is still null.
        /// </summary>
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(PositionPropertyName,
        typeof(WarningPosition), typeof(WarningIndicatorBehavior),
        new PropertyMetadata(OnPositionChanged));

        public WarningPosition Position
        {
            get
            {
                return (WarningPosition) GetValue(PositionProperty);
            }
            set
            {
                SetValue(PositionProperty, value);
            }
        }
        static void OnPositionChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            WarningIndicatorBehavior bh = obj as WarningIndicatorBehavior;
            if (bh != null)
            {
                bh.UpdatePopupPosition();
            }
        }

        public const string PositionPropertyName = "Position";
        #endregion

        #region Warning Text
        /// <summary>
        /// The new text goes straight into the control's txtInfo element; values set before the
        /// control loads are copied again in warnCtrl_Loaded.
        /// </summary>
        public static readonly DependencyProperty WarningTextProperty = DependencyProperty.Register(WarningTextPropertyName,
        typeof(string), typeof(WarningIndicatorBehavior),
        new PropertyMetadata(OnTextChanged));

        public string WarningText
        {
            get
            {
                return (string) GetValue(WarningTextProperty);
            }
            set
            {
                SetValue(WarningTextProperty, value);
            }
        }
        static void OnTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            WarningIndicatorBehavior bh = obj as WarningIndicatorBehavior;
            if (bh != null && bh.warnCtrl != null)
            {
                bh.warnCtrl.txtInfo.Text = e.NewValue as string;
            }
        }

        public const string WarningTextPropertyName = "WarningText";
        #endregion

        #region Warning ToolTip
        /// <summary>
        /// The tooltip is stored on the warning control through ToolTipService, so hovering the
        /// popup shows it.
        /// </summary>
        public static readonly DependencyProperty WarningToolTipProperty = DependencyProperty.Register(WarningToolTipPropertyName,
        typeof(string), typeof(WarningIndicatorBehavior),
        new PropertyMetadata(OnToolTipChanged));

        public string WarningToolTip
        {
            get
            {
                return (string) GetValue(WarningToolTipProperty);
            }
            set
            {
                SetValue(WarningToolTipProperty, value);
            }
        }
        static void OnToolTipChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            WarningIndicatorBehavior bh = obj as WarningIndicatorBehavior;
            if (bh != null)
            {
                bh.UpdateToolTipText(e.NewValue as string);
            }
        }

        public const string WarningToolTipPropertyName = "WarningToolTip";

        #endregion

        #region IsValid
        /// <summary>
        /// Setting a non-null validator makes this behavior its Parent and subscribes to its
        /// ValidationRaised event; setting null does nothing.
        /// </summary>
        public static readonly DependencyProperty ValidatorProperty = DependencyProperty.Register(ValidatorPropertyName,
        typeof(WarningIndicatorValidator), typeof(WarningIndicatorBehavior),
        new PropertyMetadata(ValidatorChanged));

        public WarningIndicatorValidator Validator
        {

            get
            {
                return (WarningIndicatorValidator) GetValue(ValidatorProperty);
            }
            set
            {
                SetValue(ValidatorProperty, value);
            }
        }

        static void ValidatorChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            WarningIndicatorBehavior bh = obj as WarningIndicatorBehavior;
            if (bh == null)
                return;
            WarningIndicatorValidator wv = e.NewValue as WarningIndicatorValidator;
            if (wv == null)
                return;
            bh.AttachValidator(wv);
        }

        /// <summary>
        /// The handler added here re-runs SetPopup each time the validator raises validation.
        /// </summary>
        void AttachValidator(WarningIndicatorValidator wv)
        {
            wv.Parent = this;
            wv.ValidationRaised += wv_ValidationRaised;
        }

        public const string ValidatorPropertyName = "Validator";

        #endregion
        /// <summary>
        /// Holds the last validation result: true means valid, or that no validator is bound, and
        /// the popup is closed.
        /// </summary>
        bool State = false;

        /// <summary>
        /// Position is set to Right here, so Right is the default placement when XAML gives none.
        /// </summary>
        public WarningIndicatorBehavior()
            : base()
        {
            ctrlHolder = new Popup();
            ctrlHolder.Opened += ctrlHolder_Opened;
            warnCtrl = new WarningIndicatorControl();
            warnCtrl.Loaded += warnCtrl_Loaded;
            warnCtrl.SizeChanged += warnCtrl_SizeChanged;
            ctrlHolder.Child = warnCtrl;
            Position = WarningPosition.Right;
        }


        /// <summary>
        /// Hooks element lifetime: Loaded triggers the first validation, SizeChanged keeps the
        /// popup aligned, and Unloaded closes the popup.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Loaded += AssociatedObject_Loaded;
            AssociatedObject.SizeChanged += AssociatedObject_SizeChanged;
            AssociatedObject.Unloaded += AssociatedObject_Unloaded;            
        }

        /// <summary>
        /// Computes the popup's offsets from the element's top-left point in root visual
        /// coordinates, using explicit Width and Height when set and actual sizes otherwise.
        /// Example: element at (100, 50), 200 wide and 30 high, control 120 by 40: Right gives
        /// (310, 50), TopRight gives (180, 0), BottomLeft gives (100, 90).
        /// </summary>
        void UpdatePopupPosition()
        {
            if (AssociatedObject == null)
            {
                return;
            }
            double height = AssociatedObject.Height;
            double width = AssociatedObject.Width;
            if (double.IsNaN(height))
            {
                height = AssociatedObject.ActualHeight;
            }
            if (double.IsNaN(width))
            {
                width = AssociatedObject.ActualWidth;
            }
            if (double.IsNaN(height) || double.IsNaN(width))
            {
                return;
            }
            // Converting to root visual coordinates lets the popup's offsets line up with the
            // element wherever it sits in the layout.
            var transf = AssociatedObject.TransformToVisual(Application.Current.RootVisual);
            Point bp = transf.Transform(new Point(0, 0));
            double ay = bp.Y;
            double ax = bp.X;
            double x = 0;
            double y = 0;
            // Spacing in pixels kept between the element's edge and the warning control.
            const double GAP = 10;
            double mh = warnCtrl.Height;
            double mw = warnCtrl.Width;
            // A zero or unset size on the control falls back to its measured size; Top and Left
            // placements and right alignment depend on these values.
            if (double.IsNaN(mh) || mh == 0)
            {
                mh = warnCtrl.ActualHeight;
            }
            if (double.IsNaN(mw) || mw == 0)
            {
                mw = warnCtrl.ActualWidth;
            }
            if (double.IsNaN(mh) || double.IsNaN(mw))
                return;
            // Right and Left align the control's top with the element's top; the Top and Bottom
            // cases place it above or below, aligned to the element's left or right edge.
            switch (Position)
            {
                case WarningPosition.BottomLeft:
                    {
                        y = ay + height + GAP;
                        x = ax;
                    }
                    break;
                case WarningPosition.BottomRight:
                    {
                        y = ay + height + GAP;
                        x = ax + width - mw;
                    }
                    break;
                case WarningPosition.Right:
                    {
                        y = ay;
                        x = ax + width + GAP;
                    }
                    break;
                case WarningPosition.TopLeft:
                    {
                        y = ay - mh - GAP;
                        x = ax;
                    }
                    break;
                case WarningPosition.TopRight:
                    {
                        y = ay - mh - GAP;
                        x = ax + width - mw;
                    }
                    break;
                case WarningPosition.Left:
                    {
                        y = ay;
                        x = ax - mw - GAP;
                    }
                    break;

            }
            ctrlHolder.HorizontalOffset = x;
            ctrlHolder.VerticalOffset = y;
        }

        /// <summary>
        /// Returns without effect if the control is missing.
        /// </summary>
        void UpdateToolTipText(string txt)
        {
            if (warnCtrl == null)
            {
                return;
            }
            warnCtrl.SetValue(ToolTipService.ToolTipProperty, txt);
        }

        /// <summary>
        /// Recalculates on every open, since the element may have moved while the popup was closed.
        /// </summary>
        void ctrlHolder_Opened(object sender, EventArgs e)
        {
            UpdatePopupPosition();
        }

        void wv_ValidationRaised(object sender)
        {
            SetPopup();
        }

        /// <summary>
        /// With no validator bound the popup stays closed.
        /// </summary>
        void SetPopup()
        {
            // Reads the dependency property, so the check uses whichever validator is currently
            // bound.
            WarningIndicatorValidator validator = Validator;
            if (validator == null)
            {
                State = true;
                ctrlHolder.IsOpen = false;
                return;
            }
            // ValidateCallback returning false opens the popup; returning true closes it.
            State = validator.ValidateCallback();
            ctrlHolder.IsOpen = !State;

        }

        /// <summary>
        /// Reapplies the current text and tooltip once the control has loaded, covering values
        /// assigned before that point.
        /// </summary>
        void warnCtrl_Loaded(object sender, RoutedEventArgs e)
        {
            warnCtrl.txtInfo.Text = WarningText;
            UpdateToolTipText(WarningToolTip);
        }

        /// <summary>
        /// The control's real size is known only after layout, so placements that use its width or
        /// height are corrected here.
        /// </summary>
        void warnCtrl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdatePopupPosition();

        }

        /// <summary>
        /// Closing on unload keeps the popup from staying on screen after its element has left the
        /// visual tree.
        /// </summary>
        void AssociatedObject_Unloaded(object sender, RoutedEventArgs e)
        {
            ctrlHolder.IsOpen = false;
        }

        void AssociatedObject_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdatePopupPosition();
        }

        /// <summary>
        /// Validation first runs when the element loads, which sets the popup's initial open or
        /// closed state.
        /// </summary>
        void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            SetPopup();

        }
    }
}
