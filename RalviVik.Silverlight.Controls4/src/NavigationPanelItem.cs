/*
 * An item control for NavigationPanel that keeps its visual states in step with its position in
 * the strip, its enabled state and its selection. A left button release selects the item and
 * raises ItemSelected with the item itself, and the panel uses that to set its SelectedIndex. The
 * panel assigns the position, which becomes a First, Middle or Last state when the template is
 * applied. Selection and enabled changes go through DetermineState.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalviVik.Silverlight.Controls4
{
    [TemplateVisualState(Name = "Last", GroupName = "ItemPosition")]
    [TemplateVisualState(Name = "Middle", GroupName = "ItemPosition")]
    [TemplateVisualState(Name = "Selected", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "First", GroupName = "ItemPosition")]
    public class NavigationPanelItem : Control
    {
        public const string TextPropertyName = "Text";

        #region dependency properties

        public static readonly DependencyProperty ContentMarginProperty =
            DependencyProperty.Register("ContentMargin", typeof(Thickness), typeof(NavigationPanelItem), new PropertyMetadata(default(Thickness)));

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(NavigationPanelItem), new PropertyMetadata(false));

        /// <summary>
        /// Registered without metadata, so changing Text runs no callback.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(TextPropertyName, typeof(string), typeof(NavigationPanelItem), null);

        #endregion dependency properties

        #region internal properties

        /// <summary>
        /// Set by NavigationPanel when items register and read only in OnApplyTemplate, so a later
        /// change shows only once the template is applied again.
        /// </summary>
        public ItemPosition position { get; internal set; }

        #endregion internal properties

        #region public properties

        /// <summary>
        /// A new Guid for each instance, fixed after construction.
        /// </summary>
        public Guid ID { get; private set; }

        #endregion public properties

        #region events

        public delegate void ItemSelectedDelegate(object sender, ItemSelectedArgs args);

        public event ItemSelectedDelegate ItemSelected;

        #endregion events

        #region ctor

        public NavigationPanelItem()
            : base()
        {
            ID = Guid.NewGuid();
            base.DefaultStyleKey = typeof(NavigationPanelItem);
            IsEnabledChanged += NavigationPanelItem_IsEnabledChanged;
            MouseLeftButtonUp += NavigationPanelItem_MouseLeftButtonUp;
        }

        /// <summary>
        /// Marks this item selected before raising ItemSelected; the panel's handler then sets
        /// SelectedIndex, which clears every other item.
        /// </summary>
        private void NavigationPanelItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IsSelected = true;

            if (ItemSelected != null)
            {
                ItemSelected(this, new ItemSelectedArgs() { SelectedObject = this });
            }
        }

        #endregion ctor

        #region visual states management

        public void GoToState(string state)
        {
            // Uses transitions; VisualStateManager.GoToState returns false and changes nothing
            // when the template has no state of that name.
            VisualStateManager.GoToState(this, state, true);
        }

        private void NavigationPanelItem_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            SetIsEnabledState();
        }

        public override void OnApplyTemplate()
        {
            // A position value other than First, Middle or Last sets no position state.
            switch (position)
            {
                case ItemPosition.First:
                    GoToState("First");
                    break;

                case ItemPosition.Middle:
                    GoToState("Middle");
                    break;

                case ItemPosition.Last:
                    GoToState("Last");
                    break;
            }

            // The template's states exist only from this point, so the common state is applied
            // again after each template application.
            SetIsEnabledState();
            InitializeElements();
        }

        private void SetIsEnabledState()
        {
            DetermineState();
        }

        /// <summary>
        ///  Goes to the state depending on the button's enabled state and selection state.
        /// </summary>
        private void DetermineState()
        {
            //first check the control's enabled state
            if (IsEnabled)
            {
                //then check the control's check state
                if (IsSelected)
                {
                    GoToState("Selected");
                }
                else
                {
                    GoToState("Normal");
                }
            }
            else
            {
                // Disabled wins over Selected: a disabled item shows this state even while
                // IsSelected is true.
                GoToState("Disabled");
            }
        }

        #endregion visual states management

        private void InitializeElements()
        {
        }

        #region content margin

        public Thickness ContentMargin
        {
            get { return (Thickness)GetValue(ContentMarginProperty); }
            set { SetValue(ContentMarginProperty, value); }
        }

        #endregion

        #region is selected

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set
            {
                // The visual state follows only when IsSelected is set through this property;
                // calling SetValue on IsSelectedProperty directly does not reach DetermineState,
                // because the property has no change callback.
                SetValue(IsSelectedProperty, value);

                DetermineState();
            }
        }

        #endregion is selected

        #region text

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        #endregion
    }
}
