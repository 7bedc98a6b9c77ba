/*
 * A split button control: a main part that raises ButtonClicked or runs a bound command, and a
 * menu part that opens a Telerik context menu whose items are attached to the main part. Both
 * parts come from the control template. Until OnApplyTemplate finds them, a Command value is
 * cached and the ContextMenuItems wait in their dependency property; both are applied there.
 * Clicks on menu items come out as ContextMenuItemClicked, carrying the item's Tag, or its Name
 * when no Tag is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    [TemplatePart(Name = "btnMain", Type = typeof(DropDownButtonMain))]
    [TemplatePart(Name = "btnMenu", Type = typeof(DropDownButtonMenu))]
    public class DropDownButton : ContentControl
    {
        public DropDownButton()
        {
            DefaultStyleKey = typeof(DropDownButton);
            this.ApplyTemplate();
            IsEnabledChanged += new DependencyPropertyChangedEventHandler(DropDownButton_IsEnabledChanged);
        }

        #region Events
        public delegate void ContextMenuItemClickedDelegate(object sender, ContextMenuClickedArgs args);
        /// <summary>
        /// Raised with the clicked item's Tag, or its Name when Tag is null.
        /// </summary>
        public event ContextMenuItemClickedDelegate ContextMenuItemClicked = null;

        public delegate void ButtonClickedDelegate(object sender, RoutedEventArgs args);
        /// <summary>
        /// Raised on a click of the main part, with a new RoutedEventArgs rather than the original
        /// one.
        /// </summary>
        public event ButtonClickedDelegate ButtonClicked = null;
        #endregion

        #region DependencyProperties
        public static readonly DependencyProperty ContextMenuItemsProperty =
            DependencyProperty.Register("ContextMenuItems", typeof(DropDownButtonItemCollection), typeof(DropDownButton),
            new PropertyMetadata(OnContextMenuItemsChanged));
        #endregion

        /// <summary>
        /// Builds a new RadContextMenu on each call and attaches it to the main part. A null or
        /// empty collection only disables the menu part and leaves any menu attached earlier on the
        /// main part.
        /// </summary>
        internal void InitializeMenuItems(DropDownButtonItemCollection items)
        {
            if (items != null && items.Count > 0)
            {
                btnRightPart.IsEnabled = true;
                // The menu opens on the main part's ContextMenuShowing event and drops below it.
                // ShowContextMenu raises that event when the menu part is clicked.
                RadContextMenu menu = new RadContextMenu()
                {
                    EventName = "ContextMenuShowing",
                    Placement = Telerik.Windows.Controls.PlacementMode.Bottom
                };
                foreach (DropDownButtonItem item in items)
                {
                    // Each item's click goes through item_Click, so subscribers get the
                    // Tag-or-Name value instead of the menu item.
                    item.Click += new Telerik.Windows.RadRoutedEventHandler(item_Click);
                    menu.Items.Add(item);
                }
                btnLeftPart.SetValue(RadContextMenu.ContextMenuProperty, menu);
            }
            else
                btnRightPart.IsEnabled = false;
        }

        /// <summary>
        /// Moves to the Disabled or Normal visual state so that the template's look follows
        /// IsEnabled.
        /// </summary>
        private void DropDownButton_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!base.IsEnabled)
                VisualStateManager.GoToState(this, "Disabled", true);
            else
                VisualStateManager.GoToState(this, "Normal", true);
        }

        private void item_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            if (ContextMenuItemClicked != null)
            {
                RadMenuItem item = (RadMenuItem)sender;
                // Example: an item with Name "mnuSave" and no Tag gives Item = "mnuSave"; set Tag
                // to pass any other object instead.
                ContextMenuClickedArgs args = new ContextMenuClickedArgs() { Item = item.Tag == null ? item.Name : item.Tag };
                ContextMenuItemClicked(this, args);
            }
        }

        #region Button Events
        /// <summary>
        /// The menu part has no menu of its own. It asks the main part to raise ContextMenuShowing,
        /// and the attached RadContextMenu listens for that event.
        /// </summary>
        private void btnRightPart_Click(object sender, RoutedEventArgs e)
        {
            btnLeftPart.ShowContextMenu();
        }

        private void btnLeftPart_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonClicked != null)
                ButtonClicked(this, new RoutedEventArgs());
        }
        #endregion

        #region Template
		/// <summary>
		/// Both stay null until OnApplyTemplate. The property-changed callbacks test btnLeftPart to
		/// decide whether to apply a value now or leave it for OnApplyTemplate.
		/// </summary>
		DropDownButtonMain btnLeftPart;
        DropDownButtonMenu btnRightPart;
        
        public override void OnApplyTemplate()
		{
            btnLeftPart = GetTemplateChild("btnMain") as DropDownButtonMain;
            btnRightPart = GetTemplateChild("btnMenu") as DropDownButtonMenu;

            // The control cannot work without both parts, so a template that lacks either name
            // fails here.
            if (btnLeftPart == null || btnRightPart == null)
                throw new Exception("Template parts are not present !");

            // Applies a Command that was set before the template parts existed; see
            // OnCommandChanged.
            if (cachedCommand != null)
                btnLeftPart.Command = cachedCommand;

            if (ContextMenuItems != null && ContextMenuItems.Count > 0)
                InitializeMenuItems(ContextMenuItems);
			
			btnRightPart.Click += new RoutedEventHandler(btnRightPart_Click);
            btnLeftPart.Click += new RoutedEventHandler(btnLeftPart_Click);
        }
        #endregion

        /// <summary>
        /// WPF applies the template in the constructor, before XAML sets the items: they are joined to the
        /// menu when they come. Items set before the template was applied are joined by OnApplyTemplate.
        /// </summary>
        public static void OnContextMenuItemsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            DropDownButton dropDownButton = obj as DropDownButton;
            if (dropDownButton != null && dropDownButton.btnLeftPart != null)
                dropDownButton.InitializeMenuItems(args.NewValue as DropDownButtonItemCollection);
        }

        #region Properties

        public DropDownButtonItemCollection ContextMenuItems
        {
            get { return (DropDownButtonItemCollection)GetValue(ContextMenuItemsProperty); }
            set { SetValue(ContextMenuItemsProperty, value); }
        }

        public const string CommandPropertyName = "Command";

        /// <summary>
        /// Holds the last Command assigned while btnLeftPart was null; OnApplyTemplate hands it to
        /// the main part.
        /// </summary>
        ICommand cachedCommand;

        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(CommandPropertyName, typeof(ICommand), typeof(DropDownButton),
            new PropertyMetadata(OnCommandChanged));

        /// <summary>
        /// Forwards the command to the main part's Button.Command, so it runs on a main-part click
        /// alongside ButtonClicked.
        /// </summary>
        private static void OnCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DropDownButton dropDownButton = obj as DropDownButton;
            if (dropDownButton == null) { return; }

            if (dropDownButton.btnLeftPart == null)
            {
                dropDownButton.cachedCommand = e.NewValue as ICommand;
            }
            else
            {
                dropDownButton.btnLeftPart.Command = e.NewValue as ICommand;
            }
        }

        #endregion
    }
}
