// Stand-in for Telerik.Windows.Controls.GridView row and cell types: GridViewRowItem/GridViewRow are the
// DataGrid's row containers, GridViewCellBase its cells; a double-clicked cell raises CellDoubleClickEvent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows;

namespace Telerik.Windows.Controls.GridView
{
    public enum GridViewRowDetailsVisibilityMode
    {
        Collapsed,
        Visible,
        VisibleWhenSelected
    }

    /// <summary>
    /// Telerik's row types do not derive from WPF's DataGridRow. Here the row is a DataGridRow, so
    /// the DataGrid's own row behavior applies.
    /// </summary>
    public class GridViewRowItem : DataGridRow
    {
        public IList<GridViewCellBase> Cells
        {
            get { return Descendants(this).ToList(); }
        }

        public DataGrid GridViewDataControl
        {
            // Telerik types this property as GridViewDataControl. Here it is the WPF DataGrid that
            // generated this row, or null when no items control owns the row as its container.
            get { return ItemsControl.ItemsControlFromItemContainer(this) as DataGrid; }
        }

        private static IEnumerable<GridViewCellBase> Descendants(DependencyObject parent)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                GridViewCellBase cell = child as GridViewCellBase;
                if (cell != null)
                    yield return cell;
                else
                    foreach (GridViewCellBase inner in Descendants(child))
                        yield return inner;
            }
        }
    }

    public class GridViewRow : GridViewRowItem
    {
        // The DataGridRow template with a cells presenter that makes GridViewCellBase cells.
        private static readonly ControlTemplate RowTemplate = (ControlTemplate)XamlReader.Parse(
            "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'" +
            " xmlns:gv='clr-namespace:Telerik.Windows.Controls.GridView;assembly=Telerik.Windows.Controls.GridView'" +
            " TargetType='gv:GridViewRow'>" +
            "<Border Background='{TemplateBinding Background}' BorderBrush='{TemplateBinding BorderBrush}'" +
            " BorderThickness='{TemplateBinding BorderThickness}' SnapsToDevicePixels='True'>" +
            "<SelectiveScrollingGrid><SelectiveScrollingGrid.ColumnDefinitions><ColumnDefinition Width='Auto'/>" +
            "<ColumnDefinition Width='*'/></SelectiveScrollingGrid.ColumnDefinitions>" +
            "<SelectiveScrollingGrid.RowDefinitions><RowDefinition Height='*'/><RowDefinition Height='Auto'/>" +
            "</SelectiveScrollingGrid.RowDefinitions>" +
            "<gv:GridViewCellsPresenter Grid.Column='1' ItemsPanel='{TemplateBinding ItemsPanel}'/>" +
            "<DataGridDetailsPresenter Grid.Column='1' Grid.Row='1' Visibility='{TemplateBinding DetailsVisibility}'" +
            " SelectiveScrollingGrid.SelectiveScrollingOrientation='Vertical'/>" +
            "<DataGridRowHeader Grid.RowSpan='2' SelectiveScrollingGrid.SelectiveScrollingOrientation='Vertical'/>" +
            "</SelectiveScrollingGrid></Border></ControlTemplate>");

        public GridViewRow()
        {
            Template = RowTemplate;
        }
    }

    public class GridViewCellsPresenter : DataGridCellsPresenter
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new GridViewCellBase();
        }
    }

    public class GridViewCellBase : DataGridCell
    {
        public static readonly RoutedEvent CellDoubleClickEvent =
            EventManager.RegisterRoutedEvent("CellDoubleClick", RoutingStrategy.Bubble,
                typeof(EventHandler<RadRoutedEventArgs>), typeof(GridViewCellBase));

        public GridViewRow ParentRow
        {
            get
            {
                DependencyObject parent = VisualTreeHelper.GetParent(this);
                while (parent != null && !(parent is GridViewRow))
                    parent = VisualTreeHelper.GetParent(parent);
                return (GridViewRow)parent;
            }
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            RaiseEvent(new RadRoutedEventArgs(CellDoubleClickEvent, this));
        }
    }

    public class GridViewCellInfo
    {
        public GridViewCellInfo(object item, DataGridColumn column)
        {
            Item = item;
            Column = column;
        }

        public object Item { get; private set; }
        public DataGridColumn Column { get; private set; }
    }

    public class RowLoadedEventArgs : EventArgs
    {
        public RowLoadedEventArgs(GridViewRowItem row)
        {
            Row = row;
        }

        public GridViewRowItem Row { get; private set; }
    }

    public class RowUnloadedEventArgs : EventArgs
    {
        public RowUnloadedEventArgs(GridViewRowItem row)
        {
            Row = row;
        }

        public GridViewRowItem Row { get; private set; }
    }

    public class GridViewSelectedCellsChangedEventArgs : EventArgs
    {
        public GridViewSelectedCellsChangedEventArgs(IList<GridViewCellInfo> addedCells)
        {
            AddedCells = addedCells;
        }

        /// <summary>
        /// Telerik's arguments also carry RemovedCells. These carry only the cells just added to
        /// the selection.
        /// </summary>
        public IList<GridViewCellInfo> AddedCells { get; private set; }
    }
}
