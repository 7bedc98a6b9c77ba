#region NAMESPACES.

using System;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using Telerik.Windows;
using Telerik.Windows.Controls;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using System.Collections.Generic;
using RalviVik.Jobs.Config.Extensions;

#endregion // End NAMESPACES.

namespace RalviVik.Silverlight.SCConfigurator.Controls.Tabsheets
{
    // The Control ConnectionItemsControl should now inherit RadTileView. Referencing of this @ FieldWrapper Class.

    // This method is required to move tile item from one position to another and update the position of Tiles.

    public class ConnectionItemsControl : RadTileView
    {
        #region PUBLIC CONSTRUCTOR

        public ConnectionItemsControl()
        {
            // Set the Forward Feeding Style to this Class DefaultStyleKey property
            this.DefaultStyleKey = typeof(ConnectionItemsControl);
            // Hooked once in the constructor so every drag that reorders tiles is reported through
            // the aggregator.
            this.TilesPositionChanged += new EventHandler<RadRoutedEventArgs>(OnTilesPositionChanged);
        }

        #endregion // End PUBLIC CONSTRUCTOR

        #region PRIVATE METHODS

        private void OnTilesPositionChanged(object sender, RadRoutedEventArgs e)
        {
            // Get the Field Wrapper Object
            FieldWrapper field = (this.DataContext as FieldWrapper);

            // Create the Move Item Event 
            MoveItemsEventArgs moveItemsEvent = new MoveItemsEventArgs(field.InConnections);

            // Loop through the view
            for (int i = 0; i < field.InConnections.Count; i++)
            {
                // Containers exist only for generated items, so a tile that is not realized yet
                // yields null and is left out of the move list.
                RadTileViewItem item = ItemContainerGenerator.ContainerFromIndex(i) as RadTileViewItem;

                if (null != item)
                {
                    // Records the item index against the tile's current position; the two differ
                    // only for tiles that were moved.
                    moveItemsEvent.AddMoveItem(new MoveItem(i, item.Position));
                }
            }

            // Publishes only when at least one tile actually changed place, so a position event
            // that leaves the order unchanged sends nothing.
            if (SpecifiesMovements(moveItemsEvent.MoveItems))
            {
                //Publish Events
                EventService.Aggregator.GetEvent<MoveItemsEvent>().Publish(moveItemsEvent);
            }
        }

        /// <summary>
        /// Returns true as soon as any item's old and new index differ; an empty list returns
        /// false.
        /// </summary>
        private bool SpecifiesMovements(List<MoveItem> moveItems)
        {
            bool result = false;

            //Check that one position changed
            for (int i = 0; i < moveItems.Count; i++)
            {
                if (moveItems[i].OldItemIndex != moveItems[i].NewItemIndex)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        #endregion // End PRIVATE METHODS
    }
}
