/*
 * Holds the FieldVM list and keeps at most one item marked selected. Setting SelectedItem clears
 * IsSelected on every other item, marks the new one and raises the change. Item selection messages
 * from the default Messenger are turned into SelectedItem changes, and that subscription is made
 * from the base VM constructor, before items is assigned.
 */
using System.Collections.ObjectModel;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Wrappers;
using GalaSoft.MvvmLight.Messaging;

namespace RalviVik.Printer.Configurator.ViewModel.Metadata
{
    public class FieldItemsVM : VM
    {
        #region Fields

        private ObservableCollection<FieldVM> items;
        private FieldVM selectedItem;

        #endregion

        #region Constructor

        /// <summary>
        /// When selectedItem is null, the setter sees no change because the field is already null
        /// and skips clearing. The explicit ClearSelection then resets every item.
        /// </summary>
        public FieldItemsVM(ObservableCollection<FieldVM> items, FieldVM selectedItem)
        {
            this.items = items;
            this.SelectedItem = selectedItem;

            if (selectedItem == null)
            {
                ClearSelection(null);
            }
        }

        #endregion

        #region Properties

        public ObservableCollection<FieldVM> Items
        {
            get { return items; }
        }

        public FieldVM SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // Setting the current value again does nothing: other items are not cleared and no
                // event is raised.
                if (selectedItem != value)
                {
                    // Other items are cleared before the field changes, and passing null clears
                    // every item.
                    ClearSelection(value);
                    selectedItem = value;

                    if (value != null && !value.IsSelected)
                    {
                        value.IsSelected = true;
                    }

                    RaisePropertyChanged("SelectedItem");
                }
            }
        }

        #endregion

        #region Methods

        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();

            // This runs inside the base VM constructor.
            Messenger.Default.Register<ItemSelectionChangedEventArgs>(this, OnSelectedItemChanged);
        }

        /// <summary>
        /// Removes this class's subscription before the base removes its own.
        /// </summary>
        public override void Cleanup()
        {
            Messenger.Default.Unregister<ItemSelectionChangedEventArgs>(this, OnSelectedItemChanged);

            base.Cleanup();
        }

        private void OnSelectedItemChanged(ItemSelectionChangedEventArgs args)
        {
            // Messages about other item types are ignored. A deselect message clears SelectedItem
            // even when the item it names is not the current one.
            if (args.Item is FieldVM)
            {
                if (args.Selected)
                {
                    this.SelectedItem = args.Item as FieldVM;
                }
                else
                {
                    this.SelectedItem = null;
                }
            }
        }

        /// <summary>
        /// excludeItem keeps its current state, and null means every item is cleared.
        /// </summary>
        private void ClearSelection(FieldVM excludeItem)
        {
            foreach (FieldVM item in this.items)
            {
                if (item != excludeItem) item.IsSelected = false;
            }
        }

        #endregion
    }
}
