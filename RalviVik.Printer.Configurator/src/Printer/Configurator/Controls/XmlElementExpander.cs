/*
 * An Expander subclass that looks up a style keyed to its own type and exposes dependency
 * properties for a caption, icons, tooltips and add/delete commands with their button
 * visibilities. While loaded, it listens to its own Expanded, Collapsed and MouseWheel events and
 * broadcasts FieldExpanderChangedEventArgs or ScrollbarScrolledEventArgs through the default MVVM
 * Light messenger; unloading removes those handlers. On load it also fetches the "ExpanderButton"
 * template part. The ValueTargetView methods let another view pass its mouse events to that part,
 * and a completed left click that the part does not handle toggles IsExpanded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using RalviVik.Printer.Configurator.Infrastructure;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Telerik.Windows.Controls;

namespace RalviVik.Printer.Configurator.Controls
    {
    public class XmlElementExpander : Expander
        {
        #region Construction
        public XmlElementExpander()
            {
            // Keys the implicit style lookup to XmlElementExpander, so the control uses a style
            // defined for this type instead of the base Expander style.
            DefaultStyleKey = typeof (XmlElementExpander);
            // Handlers are attached on Loaded and detached on Unloaded rather than in the
            // constructor, so an expander that leaves the visual tree stops sending messenger
            // traffic.
            Loaded += XmlElementExpander_Loaded;
            Unloaded += XmlElementExpander_Unloaded;
            }

        #endregion

        #region Properties

        /// <summary>
        /// Each CLR property here only wraps GetValue/SetValue on its dependency property.
        /// Bindings, styles and animations set the dependency property directly and bypass these
        /// accessors, so logic added to a setter would not run for them.
        /// </summary>
        public bool CanExpand
            {
            get { return (bool) GetValue(CanExpandProperty); }
            set { SetValue(CanExpandProperty, value); }
            }

        public Visibility ExpandIconVisibility
            {
            get { return (Visibility) GetValue(ExpandIconVisibilityProperty); }
            set { SetValue(ExpandIconVisibilityProperty, value); }
            }

        public string Caption
            {
            get { return (string) GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
            }

        public FontWeight CaptionFontWeight
            {
            get { return (FontWeight) GetValue(CaptionFontWeightProperty); }
            set { SetValue(CaptionFontWeightProperty, value); }
            }

        public Visibility NumericIconVisibility
            {
            get { return (Visibility) GetValue(NumericIconVisibilityProperty); }
            set { SetValue(NumericIconVisibilityProperty, value); }
            }

        public string FontIcon
            {
            get { return (string) GetValue(FontIconProperty); }
            set { SetValue(FontIconProperty, value); }
            }

        public Visibility FontIconVisibility
            {
            get { return (Visibility) GetValue(FontIconVisibilityProperty); }
            set { SetValue(FontIconVisibilityProperty, value); }
            }

        public Brush IconForeground
            {
            get { return (Brush)GetValue(IconForegroundProperty); }
            set { SetValue(IconForegroundProperty, value); }
            }

        public string FontIconTooltip
            {
            get { return (string)GetValue(FontIconTooltipProperty); }
            set { SetValue(FontIconTooltipProperty, value); }
            }

        public string GroupFontIcon
            {
            get { return (string)GetValue(GroupFontIconProperty); }
            set { SetValue(GroupFontIconProperty, value); }
            }

        public Visibility GroupFontIconVisibility
            {
            get { return (Visibility)GetValue(GroupFontIconVisibilityProperty); }
            set { SetValue(GroupFontIconVisibilityProperty, value); }
            }
        public string GroupFontIconTooltip
            {
            get { return (string)GetValue(GroupFontIconTooltipProperty); }
            set { SetValue(GroupFontIconTooltipProperty, value); }
            }

        /// <summary>
        /// Typed as MVVM Light's RelayCommand rather than ICommand, so only a RelayCommand instance
        /// can be assigned or bound here.
        /// </summary>
        public RelayCommand DeleteItemCommand
            {
            get { return (RelayCommand)GetValue(DeleteItemCommandProperty); }
            set { SetValue(DeleteItemCommandProperty, value); }
            }

        public Visibility DeleteItemButtonVisibility
            {
            get
                {
                return (Visibility)GetValue(DeleteItemButtonVisibilityProperty);
                }
            set { SetValue(DeleteItemButtonVisibilityProperty, value); }
            }

        public string DeleteItemTooltip
            {
            get { return (string)GetValue(DeleteItemTooltipProperty); }
            set { SetValue(DeleteItemTooltipProperty, value); }
            }

        public RelayCommand AddItemCommand
            {
            get { return (RelayCommand)GetValue(AddItemCommandProperty); }
            set { SetValue(AddItemCommandProperty, value); }
            }

        public Visibility AddItemButtonVisibility
            {
            get
                {
                return (Visibility)GetValue(AddItemButtonVisibilityProperty);
                }
            set { SetValue(AddItemButtonVisibilityProperty, value); }
            }

        public Visibility ConnectionTargetVisibility
            {
            get
                {
                return (Visibility)GetValue(ConnectionTargetVisibilityProperty);
                }
            set { SetValue(ConnectionTargetVisibilityProperty, value); }
            }


        public string AddItemTooltip
            {
            get { return (string)GetValue(AddItemTooltipProperty); }
            set { SetValue(AddItemTooltipProperty, value); }
            }

        #endregion

        #region Private Functions
        private void AttachEventHandlers()
            {
            Expanded += XmlElementExpander_Expanded;
            // Collapsed goes to the same handler as Expanded; that handler reads IsExpanded to
            // report which state was reached.
            Collapsed += XmlElementExpander_Expanded;
            MouseWheel += OnMouseWheel;
            }

        /// <summary>
        /// Must remove exactly the handlers added in AttachEventHandlers, otherwise an unloaded
        /// expander would keep sending messages on expand, collapse or wheel.
        /// </summary>
        private void DetachEventHandlers()
            {
            Expanded -= XmlElementExpander_Expanded;
            Collapsed -= XmlElementExpander_Expanded;
            MouseWheel -= OnMouseWheel;
            }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The wheel event is not marked handled, so normal scrolling goes on. Listeners only learn
        /// which expander the wheel turned over; the second argument is always null.
        /// </summary>
        private void OnMouseWheel(object sender, MouseWheelEventArgs e)
            {
            Messenger.Default.Send(new ScrollbarScrolledEventArgs(this, null));
            }

        /// <summary>
        /// The template part is fetched again on every load. If the template has not been applied
        /// yet, the field stays null and mouse forwarding falls back to toggling IsExpanded
        /// directly.
        /// </summary>
        private void XmlElementExpander_Loaded(object sender, RoutedEventArgs e)
            {
            AttachEventHandlers();
            GetParts();
            }

        private void XmlElementExpander_Unloaded(object sender, RoutedEventArgs e)
            {
            DetachEventHandlers();
            }
        #endregion
        #region ValueTargetView Mouse Events

        #region Private Methods for getting the parts
        private void GetParts()
            {
            // The "as" cast leaves expanderButton null when the part is missing or is not an
            // XmlExpanderButton; every forwarding method checks for that before calling it.
            expanderButton = GetTemplateChild("ExpanderButton") as XmlExpanderButton;
            }
        #endregion


        /// <summary>
        /// Serves both Expanded and Collapsed. IsExpanded already holds the new state when either
        /// event fires, so listeners receive true after expanding and false after collapsing.
        /// </summary>
        private void XmlElementExpander_Expanded(object sender, RoutedEventArgs e)
            {
            Messenger.Default.Send(new FieldExpanderChangedEventArgs { Sender = this, IsExpanded = this.IsExpanded });
            }

        private XmlExpanderButton expanderButton;
        /// <summary>
        /// Set by a left-button press on the value target view and cleared by the matching release.
        /// A release whose press did not start there therefore does nothing.
        /// </summary>
        private bool valueTargetViewButtonDown;

        /// <summary>
        /// Public so an outside view can route its left-button press here; it only records the
        /// press, and the work happens on release.
        /// </summary>
        public void ValueTargetViewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            valueTargetViewButtonDown = true;
            }

        /// <summary>
        /// Trace: press, then release with expanderButton.OnMouseUp returning false, and IsExpanded
        /// flips from false to true or true to false. If OnMouseUp returns true, the button has
        /// consumed the click and the state is left alone. If the part is missing, the click always
        /// toggles.
        /// </summary>
        public void ValueTargetViewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            {
            if (valueTargetViewButtonDown)
                {
                // The flag is cleared before any forwarding, so a second release without a new
                // press is ignored.
                valueTargetViewButtonDown = false;
                bool handled = false;
                if (expanderButton != null)
                    {
                    handled = expanderButton.OnMouseUp(e);
                    }

                if (!handled)
                    {
                    // Setting IsExpanded raises Expanded or Collapsed, which in turn sends
                    // FieldExpanderChangedEventArgs while the control is loaded.
                    if (IsExpanded)
                        {
                        IsExpanded = false;
                        }
                    else
                        {
                        IsExpanded = true;
                        }
                    }
                }
            }

        /// <summary>
        /// Passes pointer entry over the value target view to the expander button so it can react
        /// as if the pointer were over the button itself; this is a no-op when the part was not
        /// found.
        /// </summary>
        internal void ValueTargetViewMouseEnter(object sender, MouseEventArgs args)
            {
            if (expanderButton != null)
                {
                expanderButton.OnMouseEntered(args);
                }
            }

        /// <summary>
        /// Counterpart to ValueTargetViewMouseEnter, letting the button clear whatever it shows
        /// while the pointer is over it.
        /// </summary>
        internal void ValueTargetViewMouseLeave(object sender, MouseEventArgs args)
            {
            if (expanderButton != null)
                {
                expanderButton.OnMouseLeft(args);
                }
            }

        /// <summary>
        /// Each move is forwarded unchanged, so the button receives the same event arguments the
        /// value target view received.
        /// </summary>
        internal void ValueTargetViewMouseMove(object sender, MouseEventArgs args)
            {
            if (expanderButton != null)
                {
                expanderButton.OnMouseMoved(args);
                }
            }


        #endregion

        #region Dependency Properties

        /// <summary>
        /// All of these are registered with null metadata: no custom default and no change
        /// callback. Value types start at their default, which for Visibility is Visible, and
        /// strings, brushes and commands start as null.
        /// </summary>
        public static readonly DependencyProperty CanExpandProperty =
            DependencyProperty.Register("CanExpand", typeof (bool), typeof (XmlElementExpander), null);

        public static readonly DependencyProperty ExpandIconVisibilityProperty =
            DependencyProperty.Register("ExpandIconVisibility", typeof (Visibility), typeof (XmlElementExpander), null);

        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof (string), typeof (XmlElementExpander), null);

        public static readonly DependencyProperty CaptionFontWeightProperty =
            DependencyProperty.Register("CaptionFontWeight", typeof (FontWeight), typeof (XmlElementExpander), null);

        public static readonly DependencyProperty NumericIconVisibilityProperty =
            DependencyProperty.Register("NumericIconVisibility", typeof (Visibility), typeof (XmlElementExpander), null);

        public static readonly DependencyProperty FontIconProperty =
            DependencyProperty.Register("FontIcon", typeof (string), typeof (XmlElementExpander), null);

        public static readonly DependencyProperty FontIconVisibilityProperty =
            DependencyProperty.Register("FontIconVisibility", typeof (Visibility), typeof (XmlElementExpander), null);

        public static readonly DependencyProperty IconForegroundProperty = DependencyProperty.Register("IconForeground", typeof(Brush), typeof(XmlElementExpander), null);
        public static readonly DependencyProperty FontIconTooltipProperty = DependencyProperty.Register("FontIconTooltip", typeof(string), typeof(XmlElementExpander), null);


        public static readonly DependencyProperty GroupFontIconProperty =
            DependencyProperty.Register("GroupFontIcon", typeof(string), typeof(XmlElementExpander), null);

        public static readonly DependencyProperty GroupFontIconVisibilityProperty =
            DependencyProperty.Register("GroupFontIconVisibility", typeof(Visibility), typeof(XmlElementExpander), null);
        public static readonly DependencyProperty GroupFontIconTooltipProperty =
            DependencyProperty.Register("GroupFontIconTooltip", typeof(string), typeof(XmlElementExpander), null);

        /// <summary>
        /// The registered type RelayCommand must match the DeleteItemCommand wrapper's cast; a
        /// value of another type is rejected by SetValue.
        /// </summary>
        public static readonly DependencyProperty DeleteItemCommandProperty =
            DependencyProperty.Register("DeleteItemCommand", typeof (RelayCommand), typeof (XmlElementExpander), null);

        public static readonly DependencyProperty DeleteItemButtonVisibilityProperty =
            DependencyProperty.Register("DeleteItemButtonVisibility", typeof(Visibility), typeof(XmlElementExpander), null);

        public static readonly DependencyProperty DeleteItemTooltipProperty =
            DependencyProperty.Register("DeleteItemTooltip", typeof(string), typeof(XmlElementExpander), null);

        public static readonly DependencyProperty AddItemCommandProperty =
                DependencyProperty.Register("AddItemCommand", typeof (RelayCommand), typeof (XmlElementExpander), null);

        public static readonly DependencyProperty AddItemButtonVisibilityProperty =
            DependencyProperty.Register("AddItemButtonVisibility", typeof(Visibility), typeof(XmlElementExpander), null);

        /// <summary>
        /// ConnectionTargetVisibility follows the same pattern; nothing in this class changes it
        /// after registration.
        /// </summary>
        public static readonly DependencyProperty ConnectionTargetVisibilityProperty =
            DependencyProperty.Register("ConnectionTargetVisibility", typeof(Visibility), typeof(XmlElementExpander), null);

        public static readonly DependencyProperty AddItemTooltipProperty =
            DependencyProperty.Register("AddItemTooltip", typeof(string), typeof(XmlElementExpander), null);
        #endregion


        }
    }
