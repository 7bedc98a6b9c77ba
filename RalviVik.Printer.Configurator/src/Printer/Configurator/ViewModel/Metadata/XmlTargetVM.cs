/*
 * Keeps a single selection across a tree of item view-models. Group nodes hold child items, and
 * XML item leaves are the only entries whose selection is cleared or matched. Setting SelectedItem
 * clears IsSelected on every other leaf and marks the new item. Selection messages from items
 * become SelectedItem changes when the item belongs to this tree. Recursive helpers test
 * membership, map a wrapped model item back to its view-model, and check whether every group above
 * an item is expanded.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Jobs.Config;
using GalaSoft.MvvmLight.Messaging;


namespace RalviVik.Printer.Configurator.ViewModel.Metadata
{
    public class XmlTargetVM : VM
    {
        ObservableCollection<ItemVM> items;
        ItemVM selectedItem;


        /// <summary>
        /// The explicit clear is needed when no item is given. In that case the setter sees an
        /// unchanged null and skips clearing, which would leave earlier IsSelected flags on the
        /// shared items.
        /// </summary>
        public XmlTargetVM(ObservableCollection<ItemVM> items, ItemVM selectedItem)
        {
            this.items = items;
            this.SelectedItem = selectedItem;
            if (selectedItem == null)
                ClearSelection(null);
        }


        #region Properties

        public ObservableCollection<ItemVM> Items
        {
            get
            {
                return this.items;
            }
        }

        public ItemVM SelectedItem
        {
            get { return this.selectedItem; }
            set
            {
                if (this.selectedItem != value)
                {
                    // Clearing runs before the field is set and excludes the new item. For
                    // example, choosing leaf B while A is selected turns A off and leaves B on.
                    // Setting null clears all leaves.
                    ClearSelection(value);
                    this.selectedItem = value;
                    // Sets the flag only when it is off, so a selection that started at the item
                    // itself is not written back to it.
                    if (value != null && value.IsSelected == false)
                        value.IsSelected = true;

                    RaisePropertyChanged("SelectedItem");
                }
            }
        }

        #endregion Properties

        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            Messenger.Default.Register<ItemSelectionChangedEventArgs>(
                this,
                this.OnSelectedItemChanged);
        }

        public override void Cleanup()
        {
            Messenger.Default.Unregister<ItemSelectionChangedEventArgs>(
                this,
                this.OnSelectedItemChanged);

            base.Cleanup();
        }


        private void OnSelectedItemChanged(ItemSelectionChangedEventArgs args)
        {
            // Every registered instance receives these messages, so items outside this tree are
            // ignored. A deselect message for a contained item clears the whole selection.
            if (args.Item is ItemVM && ContainsItem(args.Item as ItemVM))
            {
                if (args.Selected)
                    this.SelectedItem = args.Item as ItemVM;
                else
                    this.SelectedItem = null;
            }
        }

        private void ClearSelection(ItemVM excludeItem)
        {
            ClearSelection_Recursively(this.Items, excludeItem);
        }
        private void ClearSelection_Recursively(ObservableCollection<ItemVM> items, ItemVM excludeItem)
        {
            if (items != null)
            {
                foreach (ItemVM item in items)
                {
                    // Any item that is not an XML item is treated as a group, and its children are
                    // cleared recursively. The excluded item keeps its flag at whatever depth it
                    // sits.
                    if (item is XmlItemVM)  //clear selection only for xml items
                    {
                        if (item != excludeItem)
                        {
                            item.IsSelected = false;
                        }
                    }
                    else
                    {
                        ClearSelection_Recursively((item as ItemGroupVM).ChildItems, excludeItem);
                    }
                } 
            }
        }


        public Boolean ContainsItem(ItemVM item)
        {
            return ContainsItem_Recursively(this.Items, item);
        }
        private Boolean ContainsItem_Recursively(ObservableCollection<ItemVM> items, ItemVM searchedItem)
        {
            Boolean found = false;

            if (items != null)
            {
                foreach (ItemVM itm in items)
                {
                    if (itm is XmlItemVM)
                    {
                        // Only XML item leaves are compared, so asking about a group node returns
                        // false even when the group is in the tree.
                        found = itm == searchedItem;
                        if (found == true)
                            break;
                        else
                            continue;
                    }
                    else
                    {
                        found = ContainsItem_Recursively((itm as ItemGroupVM).ChildItems, searchedItem);
                        if (found)
                            break;
                    }
                }
            }
            return found;
        }
        public ItemVM GetItemVM(Item wrappedItem)
        {
            return GetItemVM_Recursively(this.Items, wrappedItem);
        }

        /// <summary>
        /// Searches depth-first in list order and compares both groups and leaves against the
        /// wrapped item. The first match wins, and null means no view-model wraps it.
        /// </summary>
        private ItemVM GetItemVM_Recursively(ObservableCollection<ItemVM> items, Item wrappedItem)
        {
            ItemVM result = null;
            foreach (ItemVM item in items)
            {
                if (item.WrappedItem == wrappedItem)
                {
                    result = item;
                    break;
                }
                if (item is ItemGroupVM)
                {
                    result = GetItemVM_Recursively((item as ItemGroupVM).ChildItems, wrappedItem);
                    if (result != null)
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns false for an item that has no view-model in this tree. Otherwise returns true
        /// only when every group above the item is expanded.
        /// </summary>
        public bool IsItemWithinExpandedTreeBranch(XmlItem item)
        {
            bool result = false;

            ItemVM itemVM = this.GetItemVM(item);
            if (itemVM != null)
            {
                result = this.IsItemWithinExpandedTreeBranch_Recursive(itemVM.ParentGroup);
            }
            return result;
        }

        private bool IsItemWithinExpandedTreeBranch_Recursive(ItemGroupVM parentGrp)
        {
            bool result = false;

            // Reaching the top of the chain means every group on the way was expanded. Example:
            // for a leaf in expanded group A inside collapsed group B, A gives true and B gives
            // false, so the result is false.
            if (parentGrp == null) //item is a root item
            {
                result = true;
            }
            else
            {
                result = parentGrp.IsTreeViewItemExpanded;
                if (result)
                {
                    //continue recursively towards root item 
                    result = this.IsItemWithinExpandedTreeBranch_Recursive(parentGrp.ParentGroup);
                }
            }
            return result;
        }
    }
}
