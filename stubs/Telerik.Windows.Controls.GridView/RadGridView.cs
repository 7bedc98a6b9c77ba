// Stand-in for Telerik.Windows.Controls.RadGridView and GridViewDataColumn: the WPF DataGrid whose rows
// are GridViewRow containers; it reports rows loaded/unloaded and selected-cell changes in Telerik's form.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class RadGridView : DataGrid
    {
        /// <summary>
        /// This value is only stored: the grid shows no group panel, whereas Telerik's grid shows
        /// one while the value is true.
        /// </summary>
        public static readonly DependencyProperty ShowGroupPanelProperty =
            DependencyProperty.Register("ShowGroupPanel", typeof(bool), typeof(RadGridView), new PropertyMetadata(true));

        public bool ShowGroupPanel
        {
            get { return (bool)GetValue(ShowGroupPanelProperty); }
            set { SetValue(ShowGroupPanelProperty, value); }
        }

        public event EventHandler<RowLoadedEventArgs> RowLoaded;
        public event EventHandler<RowUnloadedEventArgs> RowUnloaded;
        public new event EventHandler<GridViewSelectedCellsChangedEventArgs> SelectedCellsChanged;

        /// <summary>Raised when the grid has taken a new items source.</summary>
        public event EventHandler<EventArgs> DataLoaded;

        public void ScrollIntoView(GridViewCellInfo cell)
        {
            ScrollIntoView(cell.Item, cell.Column);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new GridViewRow();
        }

        protected override void OnItemsSourceChanged(System.Collections.IEnumerable oldValue, System.Collections.IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            DataLoaded?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLoadingRow(DataGridRowEventArgs e)
        {
            base.OnLoadingRow(e);
            RowLoaded?.Invoke(this, new RowLoadedEventArgs(e.Row as GridViewRowItem));
        }

        protected override void OnUnloadingRow(DataGridRowEventArgs e)
        {
            base.OnUnloadingRow(e);
            RowUnloaded?.Invoke(this, new RowUnloadedEventArgs(e.Row as GridViewRowItem));
        }

        protected override void OnSelectedCellsChanged(SelectedCellsChangedEventArgs e)
        {
            base.OnSelectedCellsChanged(e);
            SelectedCellsChanged?.Invoke(this, new GridViewSelectedCellsChangedEventArgs(
                e.AddedCells.Select(c => new GridViewCellInfo(c.Item, c.Column)).ToList()));
        }
    }

    public class GridViewDataColumn : DataGridTextColumn
    {
        public BindingBase DataMemberBinding
        {
            get { return Binding; }
            set { Binding = value; }
        }
    }
}
