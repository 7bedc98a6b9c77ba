namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System.Collections;
    using System.Collections.Generic;

    using RalviVik.Jobs.Config.Extensions;

    /// <summary>
    /// Payload of MoveItemsEvent: the reordered collection and the moves made in it.
    /// </summary>
    public class MoveItemsEventArgs
    {
        public MoveItemsEventArgs(IList itemCollection)
        {
            ItemCollection = itemCollection;
            MoveItems = new List<MoveItem>();
        }

        public IList ItemCollection { get; private set; }

        public List<MoveItem> MoveItems { get; private set; }

        public void AddMoveItem(MoveItem moveItem)
        {
            MoveItems.Add(moveItem);
        }
    }
}
