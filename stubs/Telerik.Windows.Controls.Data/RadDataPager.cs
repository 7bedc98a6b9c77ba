// Stand-in for Telerik.Windows.Controls.RadDataPager and PageIndexChangedEventArgs: pages its Source
// through a QueryableCollectionView (PagedSource) with previous/next buttons and a "page x of n" text
// taken from LocalizationManager; PageIndex is a bindable property, as in Telerik's.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class PageIndexChangedEventArgs : EventArgs
    {
        public PageIndexChangedEventArgs(int oldPageIndex, int newPageIndex)
        {
            OldPageIndex = oldPageIndex;
            NewPageIndex = newPageIndex;
        }

        public int OldPageIndex { get; private set; }
        public int NewPageIndex { get; private set; }
    }

    public class RadDataPager : ContentControl
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(IEnumerable), typeof(RadDataPager), new PropertyMetadata(OnSourceChanged));

        public static readonly DependencyProperty PageSizeProperty =
            DependencyProperty.Register("PageSize", typeof(int), typeof(RadDataPager), new PropertyMetadata(0, OnPageSizeChanged));

        public static readonly DependencyProperty PagedSourceProperty =
            DependencyProperty.Register("PagedSource", typeof(IEnumerable), typeof(RadDataPager), null);

        public static readonly DependencyProperty PageIndexProperty =
            DependencyProperty.Register("PageIndex", typeof(int), typeof(RadDataPager),
                new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPageIndexChanged));

        private readonly TextBlock pageText = new TextBlock { Margin = new Thickness(6, 0, 6, 0), VerticalAlignment = VerticalAlignment.Center };

        public event EventHandler<PageIndexChangedEventArgs> PageIndexChanged;

        /// <summary>
        /// Telerik's pager also offers first, last and numbered page buttons through its template.
        /// This one builds only a previous button, the page text and a next button, with no
        /// template.
        /// </summary>
        public RadDataPager()
        {
            Button previous = new Button { Content = "<" };
            Button next = new Button { Content = ">" };
            previous.Click += (s, e) => MoveToPage(PageIndex - 1);
            next.Click += (s, e) => MoveToPage(PageIndex + 1);
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(previous);
            panel.Children.Add(pageText);
            panel.Children.Add(next);
            Content = panel;
        }

        public IEnumerable Source
        {
            get { return (IEnumerable)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public int PageSize
        {
            get { return (int)GetValue(PageSizeProperty); }
            set { SetValue(PageSizeProperty, value); }
        }

        public IEnumerable PagedSource
        {
            get { return (IEnumerable)GetValue(PagedSourceProperty); }
        }

        public int PageIndex
        {
            get { return (int)GetValue(PageIndexProperty); }
            set { SetValue(PageIndexProperty, value); }
        }

        private void MoveToPage(int index)
        {
            QueryableCollectionView view = PagedSource as QueryableCollectionView;
            if (view != null && index >= 0 && index < view.PageCount)
                PageIndex = index;
        }

        private static void OnPageIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadDataPager pager = (RadDataPager)d;
            QueryableCollectionView view = pager.PagedSource as QueryableCollectionView;
            if (view != null && view.MoveToPage((int)e.NewValue))
            {
                pager.ShowPage();
                pager.PageIndexChanged?.Invoke(pager, new PageIndexChangedEventArgs((int)e.OldValue, (int)e.NewValue));
            }
        }

        private void ShowPage()
        {
            QueryableCollectionView view = PagedSource as QueryableCollectionView;
            pageText.Text = view == null ? string.Empty : string.Format("{0} {1} {2} {3}",
                LocalizationManager.Manager.GetStringOverride("RadDataPagerPage"), view.PageIndex + 1,
                LocalizationManager.Manager.GetStringOverride("RadDataPagerOf"), view.PageCount);
        }

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadDataPager pager = (RadDataPager)d;
            QueryableCollectionView view = null;
            if (e.NewValue != null)
            {
                view = e.NewValue as QueryableCollectionView ?? new QueryableCollectionView((IEnumerable)e.NewValue);
                view.PageSize = pager.PageSize;
                view.MoveToPage(pager.PageIndex);
            }
            pager.SetValue(PagedSourceProperty, view);
            pager.ShowPage();
        }

        private static void OnPageSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadDataPager pager = (RadDataPager)d;
            QueryableCollectionView view = pager.PagedSource as QueryableCollectionView;
            if (view != null)
                view.PageSize = (int)e.NewValue;
            pager.ShowPage();
        }
    }
}
