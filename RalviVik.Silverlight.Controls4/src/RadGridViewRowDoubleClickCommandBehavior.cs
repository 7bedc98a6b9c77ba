using System;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using Telerik.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls.GridView;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Provides an Handler for the cell double click event of a <see cref="RadGridView"/>. The <see cref="CommandBehaviorBase{T}.CommandParameter"/> will be set to the <see cref="RadRoutedEventArgs"/> of the event.
    /// </summary>
    public class RadGridViewRowDoubleClickCommandBehavior : CommandBehaviorBase<RadGridView>
    {
        /// <summary>
        ///	Creates a new instance of a RadGridViewRowDoubleClickCommandBehavior related to a <see cref="RadGridView"/>
        /// </summary>
        /// <param name="grid">The object to which this behavior will be attached.</param>
        public RadGridViewRowDoubleClickCommandBehavior(RadGridView grid)
            : base(grid)
        {
            // The final true also delivers double-clicks that a cell or an editor has already
            // marked handled.
            grid.AddHandler(GridViewCellBase.CellDoubleClickEvent, new EventHandler<RadRoutedEventArgs>(OnCellDoubleClick), true);
        }

        /// <summary>
        /// Handler for the <see cref="GridViewCellBase.CellDoubleClickEvent"/> event.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="args">The event arguments.</param>
        void OnCellDoubleClick(object sender, RadRoutedEventArgs args)
        {
            // The command receives the routed arguments, so it can find the clicked cell through
            // their source.
            CommandParameter = args;
            ExecuteCommand();
        }
    }
}
