/*
 * Extends ObservableCollection so that a batch of items goes in through the inner Items list,
 * which raises no per-item events. One Count change, one indexer change and one Reset notification
 * follow the batch.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace RalviVik.Silverlight.Common
{
    /// <summary>An observable collection that adds many items with one change notification.</summary>
    public class BulkObservableCollection<T> : ObservableCollection<T>
    {
        public BulkObservableCollection()
        {
        }

        public BulkObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        /// <summary>Adds the items, then raises one Reset.</summary>
        public void AddRange(IEnumerable<T> items)
        {
            // A null sequence adds nothing and raises no events.
            if (items == null)
            {
                return;
            }
            // Throws, as the base Add does, if called from a CollectionChanged handler while other
            // handlers are listening.
            CheckReentrancy();
            foreach (var item in items)
            {
                Items.Add(item);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            // Reset rather than Add tells listeners to re-read the whole list. An empty but
            // non-null sequence still raises all three events.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
