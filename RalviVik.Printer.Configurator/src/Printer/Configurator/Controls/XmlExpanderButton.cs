using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using GalaSoft.MvvmLight.Command;

namespace RalviVik.Printer.Configurator.Controls
{
    /// <summary>
    /// Represents button which is used to expand or collapse an item in treeview.
    /// </summary>
    public class XmlExpanderButton : ToggleButton
    {
        // Template parts
        private Button deleteItemButton = null;
        private ToolTip deleteItemButtonTooltip = null;
        private TextBlock numericIconTextBlock = null;
        private ToolTip numericIconTooltip = null;
        private TextBlock fontIconTextBlock = null;
        private ToolTip fontIconTooltip = null;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExpanderButton"/> class.
        /// </summary>
        public XmlExpanderButton()
            : base()
        {
            // The default style key makes the control look up its own implicit style in the theme,
            // which is where the DeleteItemBtn, FontIcon and NumericIcon parts are defined;
            // without it the base ToggleButton template is used and every part lookup returns
            // null.
            DefaultStyleKey = typeof(XmlExpanderButton);
            
            // Parts are fetched on Loaded instead of OnApplyTemplate, so until the control has
            // loaded every part field stays null and the mouse handlers below do nothing.
            Loaded += new RoutedEventHandler(XmlExpanderButton_Loaded);
        }

        private void XmlExpanderButton_Loaded(object sender, RoutedEventArgs e)
        {
            // Retrive the control template's part
            GetParts();
        }

        /// <summary>
        /// When CanExpand is false a click does not toggle IsChecked, so a row with nothing to
        /// expand cannot be opened. The Click event and any bound command also depend on
        /// base.OnClick, so they are suppressed too.
        /// </summary>
        protected override void OnClick()
        {
            // Update IsChecked property only when the expander toggle button is enabled
            if (CanExpand)
            {
                base.OnClick();
            }
        }

        /// <summary>
        /// Each part is optional: a template that lacks one leaves its field and tooltip null, and
        /// the handlers skip that part. A tooltip is kept only when it was set as a ToolTip object;
        /// a plain string tooltip yields null and is never opened or closed here.
        /// </summary>
        private void GetParts()
        {
            deleteItemButton = GetTemplateChild("DeleteItemBtn") as Button;
            // Auto open deleteItemButtonTooltip is a bug in SL4. So explicitly close it when mouse left (see OnMouseLeft()).
            if (deleteItemButton != null)
            {
                deleteItemButtonTooltip = ToolTipService.GetToolTip(deleteItemButton) as ToolTip;
            }

            fontIconTextBlock = GetTemplateChild("FontIcon") as TextBlock;
            if (fontIconTextBlock != null)
            {
                fontIconTooltip = ToolTipService.GetToolTip(fontIconTextBlock) as ToolTip;
            }
            
            numericIconTextBlock = GetTemplateChild("NumericIcon") as TextBlock;
            if (numericIconTextBlock != null)
            {
                numericIconTooltip = ToolTipService.GetToolTip(numericIconTextBlock) as ToolTip;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="XmlExpanderButton"/> can expand.
        /// </summary>
        /// <value><c>true</c> if this <see cref="XmlExpanderButton"/> can expand; otherwise, <c>false</c>.</value>
        public bool CanExpand
        {
            get { return (bool)GetValue(CanExpandProperty); }
            set { SetValue(CanExpandProperty, value); }
        }
        /// <summary>
        /// The metadata is null, so the default is false and a new button does not toggle until
        /// CanExpand is set to true.
        /// </summary>
        public static readonly DependencyProperty CanExpandProperty =
            DependencyProperty.Register("CanExpand", typeof(bool), typeof(XmlExpanderButton), null);

        /// <summary>
        /// Gets or sets the ExpandIcon visibility.
        /// </summary>
        /// <value>The ExpandIcon visibility.</value>
        public Visibility ExpandIconVisibility
        {
            get { return (Visibility)GetValue(ExpandIconVisibilityProperty); }
            set { SetValue(ExpandIconVisibilityProperty, value); }
        }
        /// <summary>
        /// With null metadata the default value of every Visibility property here is Visible,
        /// because Visibility.Visible is the enum's zero value.
        /// </summary>
        public static readonly DependencyProperty ExpandIconVisibilityProperty =
            DependencyProperty.Register("ExpandIconVisibility", typeof(Visibility), typeof(XmlExpanderButton), null);

        /// <summary>
        /// Gets or sets the caption of this <see cref="XmlExpanderButton"/>.
        /// </summary>
        /// <value>The caption.</value>
        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(XmlExpanderButton), null);


        public FontWeight CaptionFontWeight
        {
            get { return (FontWeight)GetValue(CaptionFontWeightProperty); }
            set { SetValue(CaptionFontWeightProperty, value); }
        }
        public static readonly DependencyProperty CaptionFontWeightProperty =
            DependencyProperty.Register("CaptionFontWeight", typeof(FontWeight), typeof(XmlExpanderButton), null);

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
            DependencyProperty.Register("NumericIconVisibility", typeof(Visibility), typeof(XmlExpanderButton), null);

        /// <summary>
        /// Gets or sets the FontIcon of this <see cref="XmlExpanderButton"/>.
        /// </summary>
        /// <value>The FontIcon.</value>
        public string FontIcon
        {
            get { return (string)GetValue(FontIconProperty); }
            set { SetValue(FontIconProperty, value); }
        }
        public static readonly DependencyProperty FontIconProperty =
            DependencyProperty.Register("FontIcon", typeof(string), typeof(XmlExpanderButton), null);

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
            DependencyProperty.Register("FontIconVisibility", typeof(Visibility), typeof(XmlExpanderButton), null);

        /// <summary>
        /// Gets or sets the icon foreground.
        /// </summary>
        /// <value>The icon foreground.</value>
        public Brush IconForeground
        {
            get { return (Brush)GetValue(IconForegroundProperty); }
            set { SetValue(IconForegroundProperty, value); }
        }
        public static readonly DependencyProperty IconForegroundProperty =
            DependencyProperty.Register("IconForeground", typeof(Brush), typeof(XmlExpanderButton), null);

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
            DependencyProperty.Register("FontIconTooltip", typeof(string), typeof(XmlExpanderButton), null);

        /// <summary>
        /// Gets or sets the font icon of this <see cref="XmlExpanderButton"/>, a group node may have more than one font icons.
        /// </summary>
        /// <value>The font icon.</value>
        public string GroupFontIcon
        {
            get { return (string)GetValue(GroupFontIconProperty); }
            set { SetValue(GroupFontIconProperty, value); }
        }
        public static readonly DependencyProperty GroupFontIconProperty =
            DependencyProperty.Register("GroupFontIcon", typeof(string), typeof(XmlExpanderButton), null);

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
            DependencyProperty.Register("GroupFontIconVisibility", typeof(Visibility), typeof(XmlExpanderButton), null);
        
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
            DependencyProperty.Register("GroupFontIconTooltip", typeof(string), typeof(XmlExpanderButton), null);

        /// <summary>
        /// Gets or sets the command for deleting the item.
        /// </summary>
        /// <value>The command for deleting the item.</value>
        public RelayCommand DeleteItemCommand
        {
            // The cast fails when the bound value is an ICommand that is not a RelayCommand.
            get { return (RelayCommand)GetValue(DeleteItemCommandProperty); }
            set { SetValue(DeleteItemCommandProperty, value); }
        }
        public static readonly DependencyProperty DeleteItemCommandProperty =
            DependencyProperty.Register("DeleteItemCommand", typeof(RelayCommand), typeof(XmlExpanderButton), null);

        /// <summary>
        /// Gets or sets the visibility of the delete item button, if the item is deletable.
        /// </summary>
        /// <value>The visibility of the delete item button.</value>
        public Visibility DeleteItemButtonVisibility
        {
            get { return (Visibility)GetValue(DeleteItemButtonVisibilityProperty); }
            set { SetValue(DeleteItemButtonVisibilityProperty, value); }
        }
        public static readonly DependencyProperty DeleteItemButtonVisibilityProperty =
            DependencyProperty.Register("DeleteItemButtonVisibility", typeof(Visibility), typeof(XmlExpanderButton), null);

        /// <summary>
        /// Gets or sets the delete item tooltip.
        /// </summary>
        /// <value>The delete item tooltip.</value>
        public string DeleteItemTooltip
        {
            get { return (string)GetValue(DeleteItemTooltipProperty); }
            set { SetValue(DeleteItemTooltipProperty, value); }
        }
        public static readonly DependencyProperty DeleteItemTooltipProperty =
            DependencyProperty.Register("DeleteItemTooltip", typeof(string), typeof(XmlExpanderButton), null);

        /// <summary>
        /// Gets or sets the command for adding new item.
        /// </summary>
        /// <value>The command for adding new item.</value>
        public RelayCommand AddItemCommand
        {
            get { return (RelayCommand)GetValue(AddItemCommandProperty); }
            set { SetValue(AddItemCommandProperty, value); }
        }
        public static readonly DependencyProperty AddItemCommandProperty =
            DependencyProperty.Register("AddItemCommand", typeof(RelayCommand), typeof(XmlExpanderButton), null);

        /// <summary>
        /// Gets or sets the visibility of the add item button, if the item is expandable and at least one its child can be added.
        /// </summary>
        /// <value>The visibility of Add Item button.</value>
        public Visibility AddItemButtonVisibility
        {
            get { return (Visibility)GetValue(AddItemButtonVisibilityProperty); }
            set { SetValue(AddItemButtonVisibilityProperty, value); }
        }
        public static readonly DependencyProperty AddItemButtonVisibilityProperty =
            DependencyProperty.Register("AddItemButtonVisibility", typeof(Visibility), typeof(XmlExpanderButton), null);


        /// <summary>
        /// Gets or sets the tooltip for adding item.
        /// </summary>
        /// <value>The tooltip for adding item.</value>
        public string AddItemTooltip
        {
            get { return (string)GetValue(AddItemTooltipProperty); }
            set { SetValue(AddItemTooltipProperty, value); }
        }
        public static readonly DependencyProperty AddItemTooltipProperty =
            DependencyProperty.Register("AddItemTooltip", typeof(string), typeof(XmlExpanderButton), null);


        /// <summary>
        /// Called from outside the control, with the mouse position taken from the event. Returns
        /// true only when the release falls inside the delete button; the caller can then treat the
        /// release as handled so it does not also act on the row. If the delete button part is
        /// missing it always returns false.
        /// </summary>
        internal bool OnMouseUp(MouseButtonEventArgs e)
        {
            bool result = false;
            
            if (deleteItemButton != null)
            {
                // Find point relative to the source element
                Point pt = e.GetPosition(deleteItemButton);

                // The point is relative to the delete button, so the hit test is a plain bounds
                // check against its size.
                if (IsPointWithinElement(pt, deleteItemButton))
                {
                    // Execute delete item command
                    DeleteItemCommand.Execute(null);

                    // The delete tooltip is closed by hand after a delete, because the explicit
                    // IsOpen handling below keeps it open otherwise.
                    if (deleteItemButtonTooltip != null)
                    {
                        deleteItemButtonTooltip.IsOpen = false;
                    }

                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// OnMouseEnter and OnMouseLeave are protected, so these internal wrappers let the owning
        /// tree code pass in mouse events it captured elsewhere, for example while the row is
        /// capturing the mouse.
        /// </summary>
        internal void OnMouseEntered(MouseEventArgs e)
        {
            OnMouseEnter(e);
        }

        internal void OnMouseLeft(MouseEventArgs e)
        {
            OnMouseLeave(e);

            // it could happen that mouse left the raising event element. 
            // Then no mouse move event is raised on any element and no tooltips will be updated.
            OnMouseMoved(e);
        }

        /// <summary>
        /// Tooltips are opened and closed by hand on every move, since the built-in tooltip service
        /// does not track these parts reliably here. Each part is tested on its own, so several
        /// tooltips can update from a single move.
        /// </summary>
        internal void OnMouseMoved(MouseEventArgs e)
        {
            ShowOrHideTooltip(e, deleteItemButton, deleteItemButtonTooltip);
            ShowOrHideTooltip(e, fontIconTextBlock, fontIconTooltip);
            ShowOrHideTooltip(e, numericIconTextBlock, numericIconTooltip);
        }

        /// <summary>
        /// Opens the tooltip only when it has non-empty string content; an empty caption shows no
        /// blank popup. It closes whenever the pointer is outside the host, whatever the content.
        /// </summary>
        void ShowOrHideTooltip(MouseEventArgs e, UIElement tooltipHost, ToolTip tooltip)
        {
            if (tooltipHost != null && tooltip != null)
            {
                Point pt  = e.GetPosition(tooltipHost);
                // The as-cast gives null when the host is not a FrameworkElement, and
                // IsPointWithinElement would then throw; all three hosts passed in are
                // FrameworkElements.
                if (IsPointWithinElement(pt, tooltipHost as FrameworkElement))
                {
                    string tooltipText = tooltip.Content as string;
                    if (!string.IsNullOrEmpty(tooltipText))
                    {
                        tooltip.IsOpen = true;
                    }
                }
                else
                {
                    tooltip.IsOpen = false;
                }
            }
        }

        /// <summary>
        /// Determines whether given point is within the dimensions of the element.
        /// </summary>
        /// <param name="p">The point must be specified relative to this element.</param>
        /// <param name="elem">The elem.</param>
        private bool IsPointWithinElement(Point p, FrameworkElement elem)
        {
            // Both edges are inclusive, so a point exactly on the right or bottom border counts as
            // inside. For a 16x16 element, (16,16) is a hit and (16.5,0) is not. Before layout
            // ActualWidth and ActualHeight are 0, so only (0,0) hits.
            return ((p.X >= 0) && (p.Y >= 0) && (p.X <= elem.ActualWidth) && (p.Y <= elem.ActualHeight));
        }
    }
}
