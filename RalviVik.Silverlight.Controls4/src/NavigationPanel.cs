/*
 * An ItemsControl that shows NavigationPanelItem containers in a horizontally scrolled strip and
 * tracks one selected index. Each container created for an item, and each NavigationPanelItem
 * found in Items when the template is applied, is registered in uiItems. Registration fixes the
 * item's index, subscribes to its click event and recomputes the First, Middle and Last positions.
 * A click sets SelectedIndex from the item's list position; the property callback remembers the
 * old index, marks the matching item selected, raises SelectedItemChanged and scrolls the item
 * into view. RollbackSelection restores the previous index without raising the event, and the
 * template's scroll bar moves the ScrollViewer one line per Scroll event.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System;

namespace RalviVik.Silverlight.Controls4
{
    [TemplatePart(Name = "HorizontalScrollBar", Type = typeof(ScrollBar))]
    [TemplatePart(Name = "ScrollContentPresenter", Type = typeof(ScrollViewer))]
    public class NavigationPanel : ItemsControl
    {
        public const string ItemStylePropertyName = "ItemStyle";

        #region template parts

        /// <summary>
        /// Both parts are looked up in OnApplyTemplate and stay null when the template lacks them;
        /// AutoScroll does nothing while presenter is null.
        /// </summary>
        private ScrollBar horizontalBar;
        private ScrollViewer presenter;

        #endregion template parts

        #region dependency properties

        public static readonly DependencyProperty ScrollbarBackgroundProperty =
            DependencyProperty.Register("ScrollbarBackground", typeof(Brush), typeof(NavigationPanel), new PropertyMetadata(null));

        public static readonly DependencyProperty ScrollbarBorderBrushProperty =
            DependencyProperty.Register("ScrollbarBorderBrush", typeof(Brush), typeof(NavigationPanel), new PropertyMetadata(null));

        public static readonly DependencyProperty ScrollbarBorderThicknessProperty =
            DependencyProperty.Register("ScrollbarBorderThickness", typeof(Thickness), typeof(NavigationPanel), new PropertyMetadata(default(Thickness)));

        /// <summary>
        /// The change callback runs only when the value actually changes, so setting the current
        /// index again neither re-raises SelectedItemChanged nor scrolls.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register("SelectedIndex", typeof(int), typeof(NavigationPanel), new PropertyMetadata(OnSelectedIndexChanged));

        /// <summary>
        /// Style given to every container at creation; OnItemStyleChanged pushes later changes to
        /// containers that already exist.
        /// </summary>
        public static readonly DependencyProperty ItemStyleProperty =
            DependencyProperty.Register(ItemStylePropertyName, typeof(Style), typeof(NavigationPanel), new PropertyMetadata(OnItemStyleChanged));

        #endregion dependency properties

        #region private fields

        /// <summary>
        /// Scroll bar value at the previous Scroll event; only its comparison with the new value
        /// matters, because it picks the scroll direction.
        /// </summary>
        private double oldValue;
        /// <summary>
        /// SelectedIndex before the latest change, written by OnSelectedIndexChanged and read by
        /// RollbackSelection.
        /// </summary>
        private int prevIndex;
        /// <summary>
        /// True only while RollbackSelection runs, so ApplySelectedIndex updates the items without
        /// raising SelectedItemChanged.
        /// </summary>
        private bool lockSelection;
        /// <summary>
        /// Registered items in registration order; an item's position in this list is the value
        /// SelectedIndex refers to, and navItem_ItemSelected maps a clicked item back to it.
        /// </summary>
        private List<NavigationPanelItem> uiItems;

        #endregion private fields

        #region ctor

        public NavigationPanel()
        {
            base.DefaultStyleKey = typeof(NavigationPanel);
            uiItems = new List<NavigationPanelItem>();
        }

        #endregion ctor

        #region public events

        /// <summary>
        /// Raised from ApplySelectedIndex with the selected NavigationPanelItem as SelectedObject.
        /// </summary>
        public event NavigationPanelItem.ItemSelectedDelegate SelectedItemChanged;

        #endregion public events

        #region protected overrides

        /// <summary>
        /// Every generated container is a NavigationPanelItem, styled with ItemStyle when one is
        /// set and registered at once, so registration order follows the order in which containers
        /// are generated.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            var item = new NavigationPanelItem();

            if (ItemStyle != null)
            {
                item.Style = ItemStyle;
            }

            UpdateUIElements(item);

            return item;
        }

        #endregion protected overrides

        #region private methods

        /// <summary>
        /// Registers one item and refreshes the positions of all registered items. Example, with A
        /// visible, B collapsed, C and D visible and D being added: first is A and last is D, so A
        /// becomes First, D becomes Last and C becomes Middle (it was Last before D arrived), while
        /// B keeps its old position because hidden items are skipped. With a single item no
        /// position is assigned. Positions are only stored here; each item turns its position into
        /// a visual state in its own OnApplyTemplate.
        /// </summary>
        private void UpdateUIElements(NavigationPanelItem newItem)
        {
            newItem.ItemSelected += navItem_ItemSelected;
            uiItems.Add(newItem);

            if (uiItems.Count > 1)
            {
                //for left and right elements always check last and first elements, as
                //the indexes of these elements could be changes from visible to hidden
                //and vice versa
                var first = GetFirstVisible();
                var last = GetLastVisible();

                if (first != null)
                {
                    first.position = ItemPosition.First;
                }

                if (last != null)
                {
                    last.position = ItemPosition.Last;
                }

                if (uiItems.Count > 2)  //trying to update middle items' visual states
                {
                    // When no item is visible both lookups give null and IndexOf returns -1 for
                    // each, so the loop below does not run.
                    var indexFirst = uiItems.IndexOf(first);
                    var indexLast = uiItems.IndexOf(last);

                    // Only items strictly between the first and last visible ones can become
                    // Middle.
                    for (int i = indexFirst + 1; i < indexLast; i++)
                    {
                        var toBeUpdated = uiItems[i];

                        if (toBeUpdated != null && toBeUpdated.Visibility == Visibility.Visible)
                        {
                            toBeUpdated.position = ItemPosition.Middle;
                        }
                    }
                }
            }

            // Lets an item whose index already equals SelectedIndex become selected as soon as it
            // registers.
            ApplySelectedIndex();
        }

        public override void OnApplyTemplate()
        {
            // Items that are NavigationPanelItem instances are registered here; any other item,
            // null included, stops template application with an InvalidCastException that names
            // the item and the required type.
            if (!((System.Collections.IList)Items).IsReadOnly)
            {
                foreach (object item in Items)
                {
                    NavigationPanelItem navItem = item as NavigationPanelItem;

                    if (navItem != null)
                    {
                        UpdateUIElements(navItem);
                    }
                    else
                    {
                        var message = string.Format("Unsupported item type - {0}! Type must be {1}!", item != null ? item.ToString() : "null object", typeof(NavigationPanelItem).ToString());
                        throw new InvalidCastException(message);
                    }
                }
            }

            this.horizontalBar = GetTemplateChild("HorizontalScrollBar") as ScrollBar;
            this.presenter = GetTemplateChild("ScrollContentPresenter") as ScrollViewer;

            // Without the scroll bar part nothing drives the strip from a bar, but AutoScroll
            // still moves the ScrollViewer.
            if (horizontalBar != null)
            {
                horizontalBar.Scroll += horizontalBar_Scroll;
            }
        }

        /// <summary>
        /// Scans from the start and returns the first item whose Visibility is Visible, or null
        /// when there is none.
        /// </summary>
        private NavigationPanelItem GetFirstVisible()
        {
            for (int i = 0; i < uiItems.Count; i++)
            {
                if (uiItems[i].Visibility == Visibility.Visible)
                {
                    return uiItems[i];
                }
            }

            return null;
        }

        /// <summary>
        /// The same scan as GetFirstVisible, run from the end of the list.
        /// </summary>
        private NavigationPanelItem GetLastVisible()
        {
            for (int i = uiItems.Count - 1; i >= 0; i--)
            {
                if (uiItems[i].Visibility == Visibility.Visible)
                {
                    return uiItems[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns to the index held before the last change without raising SelectedItemChanged;
        /// items are still reselected and the strip still scrolls. The change callback then stores
        /// the index being left as prevIndex, so after a change from 1 to 3 a rollback gives 1 and
        /// a second rollback gives 3 again.
        /// </summary>
        public void RollbackSelection()
        {
            lockSelection = true;
            SelectedIndex = prevIndex;
            lockSelection = false;
        }

        #endregion private methods

        #region horizontal scrollbar

        /// <summary>
        /// Maps the clicked item to its list position by reference; a sender that is not in uiItems
        /// changes nothing.
        /// </summary>
        private void navItem_ItemSelected(object sender, ItemSelectedArgs args)
        {
            for (int i = 0; i < uiItems.Count; i++)
            {
                NavigationPanelItem item = uiItems[i];

                if (item == sender)
                {
                    SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Only the direction of the change is used: a lower value scrolls one line left, and an
        /// equal or higher one scrolls one line right, so the thumb position is never copied to the
        /// ScrollViewer offset.
        /// </summary>
        private void horizontalBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue < oldValue)
            {
                presenter.LineLeft();
            }
            else
            {
                presenter.LineRight();
            }

            oldValue = e.NewValue;
        }

        public void ScrollToElement(FrameworkElement element)
        {
            element.BringIntoView();
        }

        #endregion horizontal scrollbar

        #region public Properties

        public Brush ScrollbarBackground
        {
            get { return (Brush)GetValue(ScrollbarBackgroundProperty); }
            set { SetValue(ScrollbarBackgroundProperty, value); }
        }

        public Brush ScrollbarBorderBrush
        {
            get { return (Brush)GetValue(ScrollbarBorderBrushProperty); }
            set { SetValue(ScrollbarBorderBrushProperty, value); }
        }

        public Thickness ScrollbarBorderThickness
        {
            get { return (Thickness)GetValue(ScrollbarBorderThicknessProperty); }
            set { SetValue(ScrollbarBorderThicknessProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }
        #region SelectedIndex

        private static void OnSelectedIndexChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            NavigationPanel panel = obj as NavigationPanel;

            if (panel != null)
            {
                // The old index is stored before ApplySelectedIndex raises the event, so a handler
                // that calls RollbackSelection returns to the right index.
                panel.prevIndex = (int)args.OldValue;

                panel.ApplySelectedIndex();
                int index = (int)args.NewValue;
                panel.AutoScroll(index);
            }
        }        
        
        /// <summary>
        /// Keeps the selected item and about a third of its predecessor in view. Example: widths
        /// 100, 120 and 80, viewport 150, offset 250, select index 2. Predecessor sum 220 &lt; 250
        /// gives offset 220 − 120/3 = 180. The selected sum is 300, so the minimum offset is 300 −
        /// 150 = 150, and 180 stays. Nothing scrolls before the template gives the ScrollViewer
        /// part, or while the item at the index is not yet registered.
        /// </summary>
        public void AutoScroll(int newNavItemIndex)
        {
            // Nothing happens for an index past the registered items. A negative index gives zero
            // sums below, so -1 scrolls a scrolled strip back to its start.
            if (presenter == null || newNavItemIndex >= uiItems.Count)
                return;

            var itemWidthUpToAndIncludingSelectedItem = GetWidthUpToAndIncludingItemWithIndex(newNavItemIndex);
            var itemWidthUpToAndIncludingPreviousItem = GetWidthUpToAndIncludingItemWithIndex(newNavItemIndex-1);

            // The viewport starts past the predecessor's right edge, so the strip scrolls left
            // until about the last third of the predecessor shows.
            if(presenter.HorizontalOffset > itemWidthUpToAndIncludingPreviousItem)
            {
                // A zero sum means index 0 or widths not yet measured; this check also keeps
                // uiItems[-1] from being read.
                if(itemWidthUpToAndIncludingPreviousItem > 0)
                {
                    var widthOfPreviousItem = uiItems[newNavItemIndex - 1].ActualWidth;
                    itemWidthUpToAndIncludingPreviousItem = itemWidthUpToAndIncludingPreviousItem - (widthOfPreviousItem / 3);
                }
                presenter.ScrollToHorizontalOffset(itemWidthUpToAndIncludingPreviousItem);
            }

            // Offset at which the selected item's right edge meets the viewport's right edge; any
            // smaller offset would cut the item off on the right.
            var newMinimumHorizontalOffset = itemWidthUpToAndIncludingSelectedItem - presenter.ViewportWidth;
            if(presenter.HorizontalOffset < newMinimumHorizontalOffset)
            {
                presenter.ScrollToHorizontalOffset(newMinimumHorizontalOffset);
            }
        }

        /// <summary>
        /// Sums ActualWidth of items 0 through itemIndex; a negative index gives 0, and the caller
        /// keeps itemIndex below the count. Example: widths 100, 120 and 80 with index 1 give 220.
        /// Items not yet laid out count as 0.
        /// </summary>
        private double GetWidthUpToAndIncludingItemWithIndex(int itemIndex)
        {
            double widthUpToAndIncludingItemWithIndex = 0;
            for(int i = 0; i <= itemIndex; i++)
            {
                widthUpToAndIncludingItemWithIndex += uiItems[i].ActualWidth;
            }

            return widthUpToAndIncludingItemWithIndex;
        }

        /// <summary>
        /// With no items nothing happens. Otherwise exactly the item at SelectedIndex is marked
        /// selected. SelectedItemChanged is raised only for a registered index: -1 clears the
        /// selection, and an index not yet registered raises it when its item registers.
        /// </summary>
        private void ApplySelectedIndex()
        {
            if (uiItems.Count == 0)
            {
                return;
            }

            // Every other item is cleared, so an index outside the range leaves no item selected.
            for (int i = 0; i < uiItems.Count; i++)
            {
                if (i == SelectedIndex)
                {
                    uiItems[i].IsSelected = true;
                }
                else
                {
                    uiItems[i].IsSelected = false;
                }
            }

            // lockSelection holds the event back while RollbackSelection runs.
            if (!lockSelection && SelectedItemChanged != null && SelectedIndex >= 0 && SelectedIndex < uiItems.Count)
            {
                ItemSelectedArgs args = new ItemSelectedArgs();

                args.SelectedObject = uiItems[SelectedIndex];
                SelectedItemChanged(this, args);
            }
        }

        #endregion

        #region ItemStyle

        public Style ItemStyle
        {
            get { return (Style)GetValue(ItemStyleProperty); }
            set { SetValue(ItemStyleProperty, value); }
        }

        /// <summary>
        /// Pushes a new non-null style to every registered item. Setting ItemStyle to null leaves
        /// their current styles in place, and containers created afterwards get no style from
        /// ItemStyle.
        /// </summary>
        private static void OnItemStyleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            NavigationPanel panel = obj as NavigationPanel;
            Style style = e.NewValue as Style;

            if (panel != null && style != null && panel.uiItems != null)
            {
                foreach (NavigationPanelItem item in panel.uiItems)
                {
                    item.Style = style;
                }
            }
        }

        #endregion ItemStyle

        #endregion public Properties
    }
}
