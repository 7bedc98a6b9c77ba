/*
 * Code-behind that scrolls the preview list while something is dragged over its up and down
 * regions. Each DragOver moves the list's ScrollViewer by 15 units, and that ScrollViewer is found
 * by a depth-first search of ItemsList's visual tree and cached once it has been found.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.PreviewSectionControl
{
	public partial class PreviewSectionControlV : UserControl
	{
		private ScrollViewer scrollViewer;

		public PreviewSectionControlV()
		{
			InitializeComponent();

			ScrollUpRegion.DragOver += ScrollUpRegion_DragOver;
			ScrollDownRegion.DragOver += ScrollDownRegion_DragOver;
		}

		private void ScrollDownRegion_DragOver(object sender, DragEventArgs e)
		{
			var scroller = GetScrollViewer();
			if (scroller != null)
			{
				// DragOver keeps firing while the pointer stays over the region, so the list
				// scrolls 15 units per event.
				scroller.ScrollToVerticalOffset(scroller.VerticalOffset + 15.0);
			}
		}

		private void ScrollUpRegion_DragOver(object sender, DragEventArgs e)
		{
			var scroller = GetScrollViewer();
			if (scroller != null)
			{
				scroller.ScrollToVerticalOffset(scroller.VerticalOffset - 15.0);
			}
		}

		private ScrollViewer GetScrollViewer()
		{
			// While the search finds nothing, for example before the template has been applied,
			// the field stays null and the search is retried on the next call.
			if (this.scrollViewer == null)
			{
				this.scrollViewer = FindVisualChild<ScrollViewer>(this.ItemsList);
			}

			return this.scrollViewer;
		}

		private static T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
		{
			// The search is depth-first: it descends into each child before moving to that child's
			// next sibling, and it returns the first match in that order.
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); ++i)
			{
				var child = VisualTreeHelper.GetChild(obj, i);

				if (child != null && child is T)
				{
					return (T)child;
				}
				else
				{
					var childItem = FindVisualChild<T>(child);
					if (childItem != null)
						return childItem;
				}
			}
			return null;
		}
	}
}
