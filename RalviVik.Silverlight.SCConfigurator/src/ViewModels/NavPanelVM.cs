/*
 * Holds the navigation entries in a bulk observable collection and refreshes the enabled state of
 * each entry on request.
 */
using System.Collections.Generic;
using System.Windows;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    public class NavPanelVM : BaseViewModel
    {
        #region Properties
        public const string ItemsPropertyName = "Items";
        private BulkObservableCollection<NavItemVM> items = new BulkObservableCollection<NavItemVM>();
        public BulkObservableCollection<NavItemVM> Items
        {
            get { return this.items; }
            set
            {
                if (this.items == value)
                {
                    return;
                }

                this.items = value;
                OnPropertyChanged(ItemsPropertyName);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Adds the given entries, in one AddRange call, to the collection created with the field.
        /// </summary>
        public NavPanelVM(IEnumerable<NavItemVM> items)
        {
            Items.AddRange(items);
        }
        #endregion

        #region API
        /// <summary>
        /// Asks every entry to raise its IsEnabled change, so each callback is run again when bound
        /// views read it; call it after state the callbacks depend on has changed.
        /// </summary>
        public void RaiseCanExecutes()
        {
            foreach (NavItemVM navItem in Items)
            {
                navItem.RaiseCanExecute();
            }
        }
        #endregion
    }
}
