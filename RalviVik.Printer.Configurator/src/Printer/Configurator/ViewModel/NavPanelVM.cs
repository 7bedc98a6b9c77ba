/*
 * Builds and maintains the navigation buttons for the current mode and answers index questions for
 * moving between them. The constructor creates one item per page configured for the mode, in
 * configuration order. Enabled flags are later reset for a closed configuration, or recomputed for
 * an open one from the page disable rules and activity statuses. They are also updated when a
 * message reports changed imported document types. Helpers find the next or previous enabled item,
 * look items up by URI, and select a page by writing its index to the main view-model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Silverlight.Common;
using RalviVik.Jobs.Config.Extensions;
using GalaSoft.MvvmLight.Messaging;


namespace RalviVik.Printer.Configurator.ViewModel
{
    public class NavPanelVM : VM
    {
        #region Constructors

        public NavPanelVM()
        {
            PopulateItems();
        }

        #endregion Constructors



        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            Messenger.Default.Register<ImportedDocTypesChangedEventArgs>(
                this,
                OnImportedDocTypesChanged);
        }

        public override void Cleanup()
        {
            Messenger.Default.Unregister<ImportedDocTypesChangedEventArgs>(
                this,
                OnImportedDocTypesChanged);

            base.Cleanup();
        }

        /// <summary>
        /// Event handler that is triggered whenever the list of
        /// possible input doc types has changed.
        /// </summary>
        /// <param name="args"></param>
        void OnImportedDocTypesChanged(ImportedDocTypesChangedEventArgs args)
        {
            UiDisableType disableType;
            foreach (NavItemVM navItem in this.Items)
            {
                // Each page's rule is evaluated against the full set of current document types.
                // Hide leaves the item's flag as it was.
                disableType = Locator.CurrentMode.GetPageDisableType(navItem.Uri, args.AllCurrentDocTypes);
                switch (disableType)
                {
                    case UiDisableType.Enable:
                        navItem.IsEnabled = true;
                        break;
                    case UiDisableType.Disable:
                        navItem.IsEnabled = false;
                        break;
                    case UiDisableType.Hide:
                        break;
                }
            }
        }


        /// <summary>
        /// True when some item after the index is enabled, based on the -1 result from
        /// GetNextEnabledItemIndex.
        /// </summary>
        public Boolean ExistsEnabledItemAfterIndex(int index)
        {
            return this.GetNextEnabledItemIndex(index) > -1;
        }
        public Boolean ExistsEnabledItemBeforeIndex(int index)
        {
            return this.GetPreviousEnabledItemIndex(index) > -1;
        }

        /// <summary>
        /// Scans forward from the item after currentIndex and returns the first enabled index, or
        /// -1. Example: enabled flags [true, false, true] give 2 for currentIndex 0 and -1 for 2. A
        /// currentIndex of -1 starts the scan at the first item.
        /// </summary>
        public int GetNextEnabledItemIndex(int currentIndex)
        {
            int nextIndex = -1;
            for (int i = currentIndex + 1; i < this.Items.Count; i++)
            {
                if (this.Items[i].IsEnabled)
                {
                    nextIndex = i;
                    break;
                }
            }
            return nextIndex;
        }

        /// <summary>
        /// Scans backward from the item before currentIndex. With the flags [true, false, true],
        /// currentIndex 1 gives 0 and currentIndex 0 gives -1.
        /// </summary>
        public int GetPreviousEnabledItemIndex(int currentIndex)
        {
            int prevIndex = -1;
            for (int i = currentIndex - 1; i >= 0; i--)
            {
                if (this.Items[i].IsEnabled)
                {
                    prevIndex = i;
                    break;
                }
            }
            return prevIndex;
        }

        private void PopulateItems()
        {
            // Items are collected in a local list first, so the first one can be adjusted before
            // they reach the bound collection.
            List<NavItemVM> items = new List<NavItemVM>();

            foreach (PageConfig pageConfig in Locator.CurrentMode.Config.Pages)
            {
                items.Add(new NavItemVM(
                    _isEnabled: pageConfig.InitiallyEnabled,
                    _uri: pageConfig.Uri,
                    _outline: new Thickness(-30, 0, 0, 0),
                    _text: App.Instance.Localization.GetLocalizedString(pageConfig.ButtonLabelResourceKey)));
            }

            // Every item gets a -30 left outline except the first, which is given -15 afterwards.
            // With no pages configured, the list stays empty.
            if (items.Count > 0)
                items[0].Outline = new Thickness(-15, 0, 0, 0);
            
            this.Items.AddRange(items);
        }

        /// <summary>
        /// Restores each item's configured initial state. An item whose URI has no page
        /// configuration throws, so the items and the mode configuration must stay in step.
        /// </summary>
        public void EnableItemsForClosedConfiguration()
        {
            PageConfig pageConf;
            foreach (NavItemVM navItem in this.Items)
            {
                pageConf = Locator.CurrentMode.Config.GetPageConfig(navItem.Uri);
                if (pageConf != null)
                    navItem.IsEnabled = pageConf.InitiallyEnabled;
                else
                    throw new Exception(string.Format("PageConfig object was not found for page URI {0}.", navItem.Uri));
            }
        }
        public void EnableItemsForOpenConfiguration(ObservableCollection<string> importedDocTypes)
        {
            UiDisableType disableType;
            bool isEnabled;
            PageDisablings pageDisablings;
            foreach (NavItemVM navItem in this.Items)
            {
                // Each item starts as enabled. If its page is tied to an activity, it takes that
                // activity's status from the current configuration. The disable rule then decides:
                // Enable applies this value, Disable forces false, and Hide throws. Example: an
                // Enable page tied to an inactive activity ends up disabled.
                isEnabled = true;
                pageDisablings = Locator.CurrentMode.GetPageDisablings(navItem.Uri);
                if (pageDisablings!=null && !string.IsNullOrEmpty(pageDisablings.DisableWhenActivityIsDisabled))
                {
                    isEnabled = Locator.Main.CurrentConfiguration.Model.GetActivityStatus(pageDisablings.DisableWhenActivityIsDisabled).Value;
                }
                disableType = Locator.CurrentMode.GetPageDisableType(navItem.Uri, importedDocTypes);
                switch (disableType)
                {
                    case UiDisableType.Enable:
                        navItem.IsEnabled = isEnabled;
                        break;
                    case UiDisableType.Disable:
                        navItem.IsEnabled = false;
                        break;
                    case UiDisableType.Hide:
                        throw new NotImplementedException("UiDisableType.Hide is not supported yet by the NavPanelVM.");
                }
            }
        }
        public void EnablePage(string pageUri,bool enable)
        {
            // Throws for an unknown URI rather than ignoring it.
            NavItemVM navItem = this.GetNavItemVM(pageUri);
            if (navItem != null)
                navItem.IsEnabled = enable;
            else
                throw new ArgumentException(string.Format("Page '{0}' cannot be enabled/disabled because it does not exist.", pageUri));
        }

        /// <summary>
        /// The page must exist and be enabled. Selection happens only by setting the main
        /// view-model's SelectedNavIndex to the item's position.
        /// </summary>
        public void GotoPage(string pageUri)
        {
            NavItemVM navItem = this.GetNavItemVM(pageUri);
            if (navItem==null)
                throw new ArgumentException(string.Format("Cannot navigate to page '{0}' because it does not exist.", pageUri));

            if (!navItem.IsEnabled)
                throw new ArgumentException(string.Format("Cannot navigate to page '{0}' because it is disabled.", pageUri));

            int idx = this.GetNavItemIndex(pageUri);
            Locator.Main.SelectedNavIndex = idx;
        }

        /// <summary>
        /// Returns the position of the first item whose URI is exactly equal, or -1. GetNavItemVM
        /// uses the same match but returns the item, or null.
        /// </summary>
        public int GetNavItemIndex(string pageUri)
        {
            int idx = -1;
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.Items[i].Uri == pageUri)
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }

        public NavItemVM GetNavItemVM(string pageUri)
        {
            NavItemVM navItem = null;
            foreach (NavItemVM ni in this.Items)
            {
                if (ni.Uri == pageUri)
                {
                    navItem = ni;
                    break;
                }
            }

            return navItem;
        }

        #region Properties

        /// <summary>
        /// Provides access to the navigation items
        /// </summary>
        public BulkObservableCollection<NavItemVM> Items
        {
            get { return this.items; }

            set
            {
                // Setting the same collection instance raises no notification.
                if (this.items == value)
                {
                    return;
                }

                this.items = value;
                RaisePropertyChanged(ItemsPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="Items" /> property's name.
        /// </summary>
        public const string ItemsPropertyName = "Items";

        private BulkObservableCollection<NavItemVM> items = new BulkObservableCollection<NavItemVM>();

        #endregion Properties
    }








}
