/*
 * A tile view of a field's or XML item's connections. Whenever tiles are rearranged, it pairs each
 * connection's collection index with its tile's position and, if any differ, broadcasts the moves
 * through the MVVM Light messenger.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Silverlight.Common;

using Telerik.Windows.Controls;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Jobs.Config.Extensions;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Markup;


namespace RalviVik.Printer.Configurator.Controls
{
	public class ConnectionItemsControl : RadTileView
	{
        private List<FieldEditor> UIList { get; set; } 

		public ConnectionItemsControl()
		{
			DefaultStyleKey = typeof(ConnectionItemsControl);
            
            UIList = new List<FieldEditor>();

			TilesPositionChanged += OnTilesPositionChanged;
		}

		private void OnTilesPositionChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
		{
			RadTileViewItem tileItem;
			BulkObservableCollection<ValueTargetVM> columnFieldAssignments = null;

			if (DataContext is FieldVM)
			{
				columnFieldAssignments = (DataContext as FieldVM).Connections;
			}
			else if (DataContext is XmlItemVM)
			{
				columnFieldAssignments = (DataContext as XmlItemVM).Connections;
			}

			MoveItemsEventArgs args = new MoveItemsEventArgs(columnFieldAssignments);

			for (int i = 0; i < columnFieldAssignments.Count; i++)
			{
				// Connections whose tile container has not been generated are left out of the move
				// list.
				tileItem = ItemContainerGenerator.ContainerFromIndex(i) as RadTileViewItem;
				if (tileItem != null)
				{
					args.AddMoveItem(new MoveItem(i, tileItem.Position));
				}
			}

			// Nothing is sent when every tile still sits at its own index, such as after a drag
			// that puts a tile back in place.
			if (SpecifiesMovements(args.MoveItems))
			{
				Messenger.Default.Send(args);
			}
		}

		/// <summary>
		/// Stops at the first entry whose old and new index differ; an empty list gives false.
		/// </summary>
		private bool SpecifiesMovements(List<MoveItem> moveItems)
		{
			var moved = false;
			
			for (int i = 0; i < moveItems.Count; i++)
			{
				if (moveItems[i].OldItemIndex != moveItems[i].NewItemIndex)
				{
					moved = true;
					break;
				}
			}

			return moved;
		}
	}
}
