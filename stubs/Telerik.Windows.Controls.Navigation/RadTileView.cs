// Stand-in for Telerik.Windows.Controls.RadTileView and RadTileViewItem: an items control that shows its
// items as tiles in a grid ordered by each tile's Position. Dragging a tile onto another moves it to that
// place, shifts the tiles between, and raises TilesPositionChanged.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows;

namespace Telerik.Windows.Controls
{
    public class RadTileView : ItemsControl
    {
        static RadTileView()
        {
            ItemsPanelProperty.OverrideMetadata(typeof(RadTileView),
                new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(TilePanel)))));
        }

        public event EventHandler<RadRoutedEventArgs> TilesPositionChanged;

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTileViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTileViewItem;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            RadTileViewItem tile = (RadTileViewItem)element;
            tile.Owner = this;
            tile.Position = Items.IndexOf(item);
        }

        internal void MoveTile(RadTileViewItem tile, int newPosition)
        {
            int oldPosition = tile.Position;
            if (oldPosition == newPosition)
                return;
            for (int i = 0; i < Items.Count; i++)
            {
                RadTileViewItem other = ItemContainerGenerator.ContainerFromIndex(i) as RadTileViewItem;
                if (other == null || other == tile)
                    continue;
                if (oldPosition < newPosition && other.Position > oldPosition && other.Position <= newPosition)
                    other.Position--;
                else if (oldPosition > newPosition && other.Position >= newPosition && other.Position < oldPosition)
                    other.Position++;
            }
            tile.Position = newPosition;
            EventHandler<RadRoutedEventArgs> handler = TilesPositionChanged;
            if (handler != null)
                handler(this, new RadRoutedEventArgs());
        }

        private class TilePanel : Panel
        {
            protected override Size MeasureOverride(Size availableSize)
            {
                int columns = Columns();
                int rows = columns == 0 ? 0 : (InternalChildren.Count + columns - 1) / columns;
                Size cell = new Size(
                    double.IsInfinity(availableSize.Width) || columns == 0 ? double.PositiveInfinity : availableSize.Width / columns,
                    double.IsInfinity(availableSize.Height) || rows == 0 ? double.PositiveInfinity : availableSize.Height / rows);
                double width = 0, height = 0;
                foreach (UIElement child in InternalChildren)
                {
                    child.Measure(cell);
                    width = Math.Max(width, child.DesiredSize.Width);
                    height = Math.Max(height, child.DesiredSize.Height);
                }
                return new Size(width * columns, height * rows);
            }

            protected override Size ArrangeOverride(Size finalSize)
            {
                int columns = Columns();
                if (columns == 0)
                    return finalSize;
                int rows = (InternalChildren.Count + columns - 1) / columns;
                double width = finalSize.Width / columns, height = finalSize.Height / rows;
                int index = 0;
                foreach (UIElement child in InternalChildren.Cast<UIElement>()
                    .OrderBy(c => c is RadTileViewItem ? ((RadTileViewItem)c).Position : 0))
                {
                    child.Arrange(new Rect(index % columns * width, index / columns * height, width, height));
                    index++;
                }
                return finalSize;
            }

            private int Columns()
            {
                return (int)Math.Ceiling(Math.Sqrt(InternalChildren.Count));
            }
        }
    }

    /// <summary>
    /// Tiles have no TileState here, so they can't be maximized or minimized as Telerik's
    /// RadTileViewItem can.
    /// </summary>
    public class RadTileViewItem : HeaderedContentControl
    {
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.Register("Position", typeof(int), typeof(RadTileViewItem),
                new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsParentArrange));

        public int Position
        {
            get { return (int)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        internal RadTileView Owner { get; set; }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            CaptureMouse();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (!IsMouseCaptured)
                return;
            ReleaseMouseCapture();
            if (Owner == null)
                return;
            DependencyObject hit = Owner.InputHitTest(e.GetPosition(Owner)) as DependencyObject;
            while (hit != null && !(hit is RadTileViewItem))
                hit = VisualTreeHelper.GetParent(hit);
            RadTileViewItem target = hit as RadTileViewItem;
            if (target != null && target != this)
                Owner.MoveTile(this, target.Position);
        }
    }
}
