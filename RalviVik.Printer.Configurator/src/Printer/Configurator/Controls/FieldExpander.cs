/*
 * An expander for a field row that exposes icon and tooltip dependency properties for its template
 * and reports state over the default MVVM Light messenger. Expanding or collapsing sends a
 * FieldExpanderChangedEventArgs with the new state, and a mouse-wheel turn sends a
 * ScrollbarScrolledEventArgs naming this control. These handlers are attached on Loaded and
 * removed on Unloaded, so they only act while the control is in the visual tree. Separate handlers
 * for a value-target view let a click there toggle the expander and pass mouse enter, leave and
 * move on to the template's expander button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Printer.Configurator.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Infrastructure;
using System.Windows.Automation.Peers;

namespace RalviVik.Printer.Configurator.Controls
{
    public class FieldExpander : Expander
    {
        #region Fields

        /// <summary>
        /// Every property is registered with null metadata, so none has a change callback, and each
        /// reads its type's default until set. For example, NumericIconVisibility reads Visible,
        /// the enum's zero value.
        /// </summary>
        public static readonly DependencyProperty NumericIconVisibilityProperty = DependencyProperty.Register("NumericIconVisibility", typeof(System.Windows.Visibility), typeof(FieldExpander), null);
        public static readonly DependencyProperty FontIconProperty = DependencyProperty.Register("FontIcon", typeof(string), typeof(FieldExpander), null);
        public static readonly DependencyProperty FontIconVisibilityProperty = DependencyProperty.Register("FontIconVisibility", typeof(System.Windows.Visibility), typeof(FieldExpander), null);
        public static readonly DependencyProperty IconForegroundProperty = DependencyProperty.Register("IconForeground", typeof(Brush), typeof(FieldExpander), null);
        public static readonly DependencyProperty FontIconTooltipProperty = DependencyProperty.Register("FontIconTooltip", typeof(string), typeof(FieldExpander), null);
        public static readonly DependencyProperty FilterIconProperty = DependencyProperty.Register("FilterIcon", typeof(ImageSource), typeof(FieldExpander), null);
        public static readonly DependencyProperty FilterIconTooltipProperty = DependencyProperty.Register("FilterIconTooltip", typeof(string), typeof(FieldExpander), null);
  
        /// <summary>
        /// Looked up on each Loaded. It stays null when the template has no ExpanderButton, and
        /// then the three mouse-forwarding methods do nothing.
        /// </summary>
        private ExpanderButton expanderButton;
      
        /// <summary>
        /// Set by a left-button press on the value-target view and cleared on release. A toggle
        /// therefore happens only when both the press and the release reach this control.
        /// </summary>
        private bool valueTargetViewButtonDown = false;
        #endregion

        #region Constructors

        public FieldExpander()
        {
            DefaultStyleKey = typeof(FieldExpander);
            // Wiring is deferred to Loaded so that a control unloaded and later loaded again
            // re-attaches the handlers that Unloaded removed.
            Loaded += new RoutedEventHandler(FieldExpander_Loaded);
            Unloaded += new RoutedEventHandler(FieldExpander_Unloaded);
        }

        private void AttachEventHandlers()
        {
            Expanded += new RoutedEventHandler(FieldExpander_Expanded);
            // Collapsed shares the Expanded handler. The message reads IsExpanded when it is sent,
            // so one handler reports either state.
            Collapsed += new RoutedEventHandler(FieldExpander_Expanded);
            MouseWheel += new MouseWheelEventHandler(OnMouseWheel);
        }

        private void DetachEventHandlers()
        {
            // Removing through new delegate instances works because delegate equality compares
            // target and method, not the instance.
            Expanded -= new RoutedEventHandler(FieldExpander_Expanded);
            Collapsed -= new RoutedEventHandler(FieldExpander_Expanded);
            MouseWheel -= new MouseWheelEventHandler(OnMouseWheel);
        }

        private void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The second argument is null. The indexing editors that receive this message only
            // test the sender's type.
            Messenger.Default.Send(new ScrollbarScrolledEventArgs(this, null));
        }

        private void FieldExpander_Loaded(object sender, RoutedEventArgs e)
        {
            AttachEventHandlers();
            // The template part is looked up after the handlers are attached, so it is fetched
            // again on every load.
            GetParts();
        }

        private void FieldExpander_Unloaded(object sender, RoutedEventArgs e)
        {
            DetachEventHandlers();
        }

        private void GetParts()
        {
            expanderButton = GetTemplateChild("ExpanderButton") as ExpanderButton;
        }

        #endregion

        #region Event handlers

        private void FieldExpander_Expanded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Send(new FieldExpanderChangedEventArgs() { Sender = this, IsExpanded = IsExpanded });
        }
        #endregion

        #region Properties
        public System.Windows.Visibility NumericIconVisibility
        {
            get
            {
                return (System.Windows.Visibility)GetValue(NumericIconVisibilityProperty);
            }
            set
            {
                SetValue(NumericIconVisibilityProperty, value);
            }
        }

        public string FontIcon
        {
            get
            {
                return (string)GetValue(FontIconProperty);
            }
            set
            {
                SetValue(FontIconProperty, value);
            }
        }

        public System.Windows.Visibility FontIconVisibility
        {
            get
            {
                return (System.Windows.Visibility)GetValue(FontIconVisibilityProperty);
            }
            set
            {
                SetValue(FontIconVisibilityProperty, value);
            }
        }

        public Brush IconForeground
        {
            get
            {
                return (Brush)GetValue(IconForegroundProperty);
            }
            set
            {
                SetValue(IconForegroundProperty, value);
            }
        }

        public string FontIconTooltip
        {
            get
            {
                return (string)GetValue(FontIconTooltipProperty);
            }
            set
            {
                SetValue(FontIconTooltipProperty, value);
            }
        }

        public ImageSource FilterIcon
        {
            get
            {
                return (ImageSource)GetValue(FilterIconProperty);
            }
            set
            {
                SetValue(FilterIconProperty, value);
            }
        }

        public string FilterIconTooltip
        {
            get
            {
                return (string)GetValue(FilterIconTooltipProperty);
            }
            set
            {
                SetValue(FilterIconTooltipProperty, value);
            }
        }
        #endregion

        public void ValueTargetViewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            valueTargetViewButtonDown = true;
        }

        public void ValueTargetViewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (valueTargetViewButtonDown)
            {
                // The unboxing cast requires Tag to hold a bool that says whether the field has
                // value targets.
                bool hasTargets = (bool)Tag;
                valueTargetViewButtonDown = false;
                // An expanded field always collapses on release, but a collapsed field expands
                // only when it has targets. For example, a collapsed field with Tag false stays
                // collapsed, although the press flag is still cleared.
                if (IsExpanded)
                {
                    IsExpanded = false;
                }
                else
                {
                    if (hasTargets)
                    {
                        IsExpanded = true;
                    }
                }
            }
        }

        internal void ValueTargetViewMouseEnter(object sender, MouseEventArgs e)
        {
            if (expanderButton != null)
            {
                // Forwarding makes the expander button react as if the pointer were over it while
                // the pointer is over the value-target view.
                expanderButton.OnMouseEntered(e);
            }
        }

        internal void ValueTargetViewMouseLeave(object sender, MouseEventArgs e)
        {
            if (expanderButton != null)
            {
                expanderButton.OnMouseLeft(e);
            }
        }
        internal void ValueTargetViewMouseMove(object sender, MouseEventArgs e)
        {
            if (expanderButton != null)
            {
                expanderButton.OnMouseMoved(e);
            }

        }
    }

}
