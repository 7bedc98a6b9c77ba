using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Helpers;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.ViewModel
{
    /// <summary>
    /// Wrapping class for ItemGroup from Common/RalviVik.Jobs.Config 
    /// </summary>
    public abstract class ItemGroupVM : ItemVM
    {
        #region VM members

        private ItemGroup wrappedItemGroup;
        private ObservableCollection<ItemVM> childItems;
        
        #endregion

        #region Constructors
        
        public ItemGroupVM(ItemGroup itemGroup, ItemGroupVM parent, RecognizeActConfig recActCfg)
            : base(itemGroup, parent, recActCfg, null, DWFieldType.DWFT_STRING, itemGroup.Name)
        {
            wrappedItemGroup = itemGroup;
            childItems = new ObservableCollection<ItemVM>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the element that is wrapped by the ElementGroup Visual Model Class.
        /// </summary>
        public ItemGroup WrappedItemGroup
        {
            get
            {
                return wrappedItemGroup;
            }
        }

        /// <summary>
        /// Gets the children, that are part of this element group.
        /// </summary>
        public ObservableCollection<ItemVM> ChildItems
        {
            get
            {
                return childItems;
            }
        }

        /// <summary>
        /// Gets the caption that will be shown in the Tree view.
        /// </summary>
        public override string Caption
        {
            get { return wrappedItemGroup.Name; }
        }

        public override FontWeight CaptionFontWeight
        {
            get
            {
                return FontWeights.Bold;
            }
        }

        public override string FontIcon
        {
            get { return string.Empty; }
        }

        public override Visibility FontIconVisibility
        {
            get { return Visibility.Collapsed; }
        }

        /// <summary>
        /// Connection buttons would set in TreeView to Hidden, not collapsed.
        /// </summary>
        public override Visibility ConnectionTargetVisibility
        {
            // Groups cannot be connection targets, so the connection area is collapsed.
            get { return Visibility.Collapsed; }
        }

        #endregion

        #region Commands & Acceptance

        /// <summary>
        /// Refreshes caption and button visibility on each direct child only, not on deeper
        /// descendants.
        /// </summary>
        public void RaisePropertiesChangedForAllChildItems()
        {
            foreach (ItemVM itemVM in ChildItems)
            {
                itemVM.RaiseAllPropertiesChanged();
            }
        }

        #endregion
    }
}
