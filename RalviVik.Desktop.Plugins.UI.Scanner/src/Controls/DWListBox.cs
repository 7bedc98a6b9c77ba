/*
 * A ListBox that keeps the selected item scrolled into view and supports a TopAndBottomMargin.
 * That value is applied as the list's top and bottom margin, and its negative is applied to the
 * vertical scroll bar inside the template. The scroll bars are found only after the template's
 * "StackPanelScrollViewer" has loaded, by walking its visual tree and matching the standard PART
 * names. The margin can be set before or after the scroll bar is found, so both the property
 * callback and the Loaded handler apply the negative margin.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    public class DWListBox : ListBox
    {
        public static DependencyProperty TopAndBottomMarginProperty = DependencyProperty.Register("TopAndBottomMargin",
            typeof(double), typeof(DWListBox), new PropertyMetadata(OnTopAndBottomMarginPropertyChanged));

        public DWListBox()
        {
            // The plain ListBox style is used, so scroll bar lookup only happens if that template
            // contains a ScrollViewer named "StackPanelScrollViewer".
            this.DefaultStyleKey = typeof(ListBox);
            this.SelectionChanged += DWListBox_SelectionChanged;
        }

        void DWListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, and there is then nothing to
            // scroll to.
            if(this.SelectedIndex >= 0)
	        {
                this.ScrollIntoView(this.Items[this.SelectedIndex]);
	        }
        }

        public double TopAndBottomMargin
        {
            get { return (double)GetValue(TopAndBottomMarginProperty); }
            set { SetValue(TopAndBottomMarginProperty, value); }
        }

        private static void OnTopAndBottomMarginPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (DWListBox)d;
            var newValue = (double)e.NewValue;
            // Example: a value of 10 gives the list a margin of (0,10,0,10) and the scroll bar a
            // margin of (0,-10,0,-10), so the bar reaches back over the space the margin took.
            control.Margin = new Thickness(0, newValue, 0, newValue);
            // The scroll bar is still null until the scroll viewer has loaded; in that case
            // scrollViewer_Loaded applies the current value later.
            if (control.VerticalScrollBar != null)
            {
                control.VerticalScrollBar.Margin = new Thickness(0, -newValue, 0, -newValue);
            }
        }

        public System.Windows.Controls.Primitives.ScrollBar VerticalScrollBar { get; private set; }
        public System.Windows.Controls.Primitives.ScrollBar HorizontalScrollBar { get; private set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var stackPanelScrollViewer = this.GetTemplateChild("StackPanelScrollViewer") as ScrollViewer;
            if(stackPanelScrollViewer != null)
            {
                stackPanelScrollViewer.Loaded += this.scrollViewer_Loaded;
            }
        }

        private void scrollViewer_Loaded(object sender, RoutedEventArgs e)
        {
            this.GetScrollBars(sender as ScrollViewer);
            if(this.VerticalScrollBar != null)
            {
                this.VerticalScrollBar.Margin = new Thickness(0, -TopAndBottomMargin, 0, -TopAndBottomMargin);
            }
        }

        private void GetScrollBars(ScrollViewer scrollViewer)
        {
            System.Windows.Controls.Primitives.ScrollBar retSB;

            var list = new List<FrameworkElement>();
            // This collects every ScrollBar at any depth and keeps only those named
            // PART_VerticalScrollBar or PART_HorizontalScrollBar; if a name occurs more than once,
            // the last match in tree order wins.
            GetChildsOfType(scrollViewer, list, typeof(System.Windows.Controls.Primitives.ScrollBar));
            for (int i = 0; i < list.Count; i++)
            {
                retSB = list[i] as System.Windows.Controls.Primitives.ScrollBar;
                if(retSB.Name == "PART_VerticalScrollBar")
                {
                    this.VerticalScrollBar = retSB;
                }

                if (retSB.Name == "PART_HorizontalScrollBar")
                {
                    this.HorizontalScrollBar = retSB;
                }
            }
        }

        /// <summary>
        /// Walks the visual tree depth first, appending to the caller's list every descendant whose
        /// type is the given type or derives from it; the start object itself is never tested.
        /// </summary>
        public static void GetChildsOfType(DependencyObject dobj, List<FrameworkElement> childList, Type type)
        {
            int cnt = System.Windows.Media.VisualTreeHelper.GetChildrenCount(dobj);
            if (cnt > 0)
            {
                for (int i = 0; i < cnt; i++)
                {
                    var child = (FrameworkElement)System.Windows.Media.VisualTreeHelper.GetChild(dobj, i);
                    if (child.GetType().IsSubclassOf(type) || child.GetType().Equals(type))
                    {
                        childList.Add(child);
                    }
                    GetChildsOfType(child, childList, type);
                }
            }
        }
    }
}
