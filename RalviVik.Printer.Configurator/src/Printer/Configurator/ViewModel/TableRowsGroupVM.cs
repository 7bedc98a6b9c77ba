using System;
using System.Windows;

using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class TableRowsGroupVM : ItemGroupVM
    {
        #region Construction

        public TableRowsGroupVM(ItemGroup itemGroup, ItemGroupVM parent, RecognizeActConfig recActCfg)
            : base(itemGroup, parent, recActCfg)
        {
            if (itemGroup.GroupType != ItemGroupType.HorizontalTable)
            {
                throw new ArgumentException("TableRowsGroupVM cannot be constructed from an ItemGroup of type " + itemGroup.GroupType);
            }
        }

        public override Visibility DeleteItemButtonVisibility
        {
            get
            {
                // Collapsed unless the parent is a column table holding at least two rows, so the
                // last row can never be deleted.
                Visibility ret = Visibility.Collapsed;

                if (this.ParentGroup != null && this.ParentGroup is TableColumnsGroupVM)
                {
                    if (this.ParentGroup.ChildItems.Count > 1)
                    {
                        // Showing the Delete button is only allowed when there are at least 2 rows.
                        // This rule mirrors the rule of AddItem from TableColumnsGroupVM.
                        ret = Visibility.Visible;
                    }
                }

                return ret;
            }
        }
        #endregion

        #region Public methods

        protected override void OnDeleteItem()
        {
            // Removes the row from the model and then from the parent's view-model list, then
            // refreshes the siblings so their captions and delete buttons reflect the new count.
            this.ParentGroup.WrappedItemGroup.Items.Remove(this.WrappedItemGroup);
            this.ParentGroup.ChildItems.Remove(this);
            this.ParentGroup.RaisePropertiesChangedForAllChildItems();
        }
        
        public override string Caption
        {
            // This is to override the ItemGroup behavior, and not to add information about the number of items
            get
            {
                string ret = this.WrappedItemGroup.Name;
                // RowIndex is zero-based and shown one-based, so row 0 of "Items" reads "Items 1";
                // a negative index shows the bare name.
                if (this.RowIndex >= 0)
                {
                    ret = ret + " " + (this.RowIndex + 1).ToString();
                }

                return ret;
            }
        }
        #endregion
    }
}
