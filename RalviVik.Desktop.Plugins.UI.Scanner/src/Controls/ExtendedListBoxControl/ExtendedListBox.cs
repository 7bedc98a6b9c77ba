/*
 * List box that creates ExtendedListBoxItem containers linked back to it and forwards mouse-wheel
 * scrolling to its parent element. While disabled, it selects and scrolls to each newly added
 * item. It also exposes a ClickOnSelectedItemAction dependency property that defaults to
 * OverrideSelection.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ExtendedListBoxControl
{
    internal class ExtendedListBox : ListBox
    {
        public static readonly DependencyProperty ClickOnSelectedItemActionProperty =
          DependencyProperty.Register("ClickOnSelectedItemAction", typeof(ClickAction),
                                      typeof(ExtendedListBox), new PropertyMetadata(ClickAction.OverrideSelection));

        public ExtendedListBox()
        {
            PreviewMouseWheel += PreviewMouseWheelHandler;
        }

        public ClickAction ClickOnSelectedItemAction
        {
            get { return (ClickAction)GetValue(ClickOnSelectedItemActionProperty); }
            set { SetValue(ClickOnSelectedItemActionProperty, value); }
        }

        protected void PreviewMouseWheelHandler(object sender, MouseWheelEventArgs e)
        {
            if (!e.Handled)
            {
                // Marking the preview event handled stops the list box's own scrolling. A fresh
                // MouseWheel event is raised on the parent instead, so an enclosing scroll
                // container scrolls. The sender must be a Control whose Parent is a UIElement.
                e.Handled = true;
                var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                eventArg.RoutedEvent = MouseWheelEvent;
                eventArg.Source = sender;
                var parent = ((Control)sender).Parent as UIElement;
                parent.RaiseEvent(eventArg);
            }
        }


        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // While the box is disabled, each Add selects the last item, so the newest item stays
            // selected and in view as items are appended.
            if (!IsEnabled && e.Action == NotifyCollectionChangedAction.Add)
            {
                SelectedIndex = Items.Count - 1;
                ScrollIntoView(SelectedItem); 
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            var container = new ExtendedListBoxItem();
            // Each container gets a back-reference to this list box and the item container style,
            // if one is set.
            container.ParentListBox = this;
            
            if (ItemContainerStyle != null)
            {
                container.Style = ItemContainerStyle;
            }

            return container;
        }
    }
}
