/*
 * View model for a VerticalTable item group whose child items are the table's rows. The
 * constructor rejects every other group type. When EditorOptions is "PreferColumns", it hides the
 * add button, switches the icon and tooltip, and makes OnAddItem throw. Otherwise OnAddItem clones
 * the first child row and appends it to both the wrapped model group and ChildItems, then
 * refreshes the children and sends an XmlTargetItemAddedEventArgs message on the default
 * messenger.
 */
using System;
using System.Windows;

using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Infrastructure.Metadata;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class TableColumnsGroupVM : ItemGroupVM
    {
        #region Construction

        public TableColumnsGroupVM(ItemGroup itemGroup, ItemGroupVM parent, RecognizeActConfig recActCfg)
            : base(itemGroup, parent, recActCfg)
        {
            // The base constructor has already run when this check throws. Only VerticalTable
            // groups are accepted.
            if (itemGroup.GroupType != ItemGroupType.VerticalTable)
            {
                throw new ArgumentException("TableColumnsGroupVM cannot be constructed from an ItemGroup of type " + itemGroup.GroupType);
            }
        }
        #endregion

        #region Public Properties
        public bool IsSingleColumnTable
        {
            get;
            set; 
        }

        public override Visibility AddItemButtonVisibility
        {
            get
            {
                Visibility ret = Visibility.Visible;
                // The add button is hidden in "PreferColumns" mode, which matches OnAddItem
                // throwing in that mode. The comparison is an exact, case-sensitive string match.
                if (EditorOptions == "PreferColumns")
                {
                    ret = Visibility.Collapsed;
                }

                return ret;
            }
        }

        public override string GroupFontIcon
        {
            get
            {
                // Returns a one-character string built from a code point. "PreferColumns" mode
                // picks a different code point.
                char rowChar = Convert.ToChar(0xF0CB);
                string ret = Convert.ToString(rowChar);

                if (this.EditorOptions == "PreferColumns")
                {
                    rowChar = Convert.ToChar(0xF00A);
                    ret = Convert.ToString(rowChar);
                }
                return ret;
            }
        }

        public override Visibility GroupFontIconVisibility
        {
            get
            {
                return Visibility.Visible;
            }
        }

        public override string GroupFontIconTooltip
        {
            get
            {
                // The localized tooltip key depends on the same "PreferColumns" switch as the
                // icon.
                if (this.EditorOptions == "PreferColumns")
                {
                    return App.Instance.Localization.GetLocalizedString("DWPC_XmlGenerationPage_TableColumnsIconTooltip");
                }
                else
                {
                    return App.Instance.Localization.GetLocalizedString("DWPC_XmlGenerationPage_TableRowsIconTooltip");
                }
            }
        }
        #endregion

        #region Public methods
        protected override void OnAddItem()
        {
            if (this.EditorOptions == "PreferColumns")
            {
                throw new InvalidOperationException("TableColumnsGroupVM cannot add a row because the EditorOptions of the wrapped ItemGroup are: " + this.EditorOptions);
            }

            // The first child serves as the template for every new row, so an empty group cannot
            // add one.
            if(( this.ChildItems).Count == 0)
            {
                throw new InvalidOperationException("TableColumnsGroupVM cannot add a row because there is no child row to copy at index 0.");
            }

            ItemVM rowChildItem = this.ChildItems[0];
            ItemVM newRow = null;

            // Only text, date and numeric item view models are cloned. Any other XmlItemVM subtype
            // leaves newRow null, and then nothing is added and no message is sent.
            if (rowChildItem is XmlItemVM)
            {
                if (rowChildItem is XmlTextItemVM)
                {
                    newRow = MetadataProcessor.Clone(rowChildItem as XmlTextItemVM, this.RecognizeActConfig);
                }
                else if (rowChildItem is XmlDateItemVM)
                {
                    newRow = MetadataProcessor.Clone(rowChildItem as XmlDateItemVM, this.RecognizeActConfig);
                }
                else if (rowChildItem is XmlNumericItemVM)
                {
                    newRow = MetadataProcessor.Clone(rowChildItem as XmlNumericItemVM, this.RecognizeActConfig);
                }

                if (newRow != null)
                {
                    // The model receives a new HorizontalTable group that holds the cloned item
                    // and carries the column group's name, while ChildItems below receives the
                    // cloned item view model itself.
                    ItemGroup rowItemGroup = new ItemGroup();
                    rowItemGroup.GroupType = ItemGroupType.HorizontalTable;
                    rowItemGroup.Items = new System.Collections.ObjectModel.ObservableCollection<Item>();
                    rowItemGroup.Name = this.WrappedItemGroup.Name;
                    rowItemGroup.Items.Add(newRow.WrappedItem);
                    this.WrappedItemGroup.Items.Add(rowItemGroup);
                }
            }
            else if (rowChildItem is TableRowsGroupVM)
            {
                // A row that is already a group is cloned whole, and its wrapped group is appended
                // to the model directly.
                newRow = MetadataProcessor.Clone(rowChildItem as TableRowsGroupVM, this.RecognizeActConfig);
                if (newRow != null)
                {
                    this.WrappedItemGroup.Items.Add(newRow.WrappedItem);
                }
            }

            // Runs only when a clone was produced. The new row is appended after the existing
            // rows, all children get change notifications so that row-dependent values can
            // refresh, and this group is passed as both of the first two message arguments.
            if (newRow != null)
            {
                this.ChildItems.Add(newRow);
                this.RaisePropertiesChangedForAllChildItems();
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<XmlTargetItemAddedEventArgs>(new XmlTargetItemAddedEventArgs(this, this, newRow));
            }


        }

        #endregion Public methods
    }
}
