/*
 * Code-behind for a page that hosts the gplDialogs grouped list and links it to the shared event
 * aggregator in both directions. Incoming GroupedListSourceChanged events refill or clear the
 * list. The list's own selection changes go back out as GroupedListSelectionChanged events.
 * AreEqual is handed to the list as its item comparison.
 */
#region Using Directives

using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Controls;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using Microsoft.Practices.Prism.Events;
using System.Linq;
using System.Windows.Navigation;
using System.Windows.Controls;
using Page = System.Windows.Controls.Navigation.Page;
using System.Windows.Media;
using System.Collections.Generic;
using System;
#endregion

namespace RalviVik.Silverlight.SCConfigurator.Views
{
    public partial class TargetDialogPage : Page
    {
        #region Constructor...
        public TargetDialogPage()
        {
            InitializeComponent();

            gplDialogs.AreValuesEqual = AreEqual;

            // New source collections reach this page only through the aggregator event, not
            // through direct calls or navigation.
            EventService.Aggregator.GetEvent<GroupedListSourceChanged>().Subscribe(OnGroupedListSourceChanged);
            
            gplDialogs.SelectionChanged += gplDialogs_SelectionChanged;
            
        }

        void gplDialogs_SelectionChanged(object sender, Controls.SelectionChangedArgs args)
        {
            // Only the selected item is passed on. Each selection change from the list is
            // republished without filtering.
            EventService.Aggregator.GetEvent<GroupedListSelectionChanged>().Publish(
                new GroupedListSelectionChangedEventArgs() { SelectedItem = args.SelectedItem });
        }

       

        #endregion

        #region events eandlers...
        public void OnGroupedListSourceChanged(GroupedListSourceChangedEventArgs args)
        {
            // A null collection empties the list through ClearSource instead of being passed to
            // SetSource.
            if (args.SourceCollection != null)
                gplDialogs.SetSource(args.SourceCollection);
            else
                gplDialogs.ClearSource();
           
        }

        #endregion

        #region Methods ...
        public bool AreEqual(object arg1, object arg2)
        {
            FCWrapper fwarg1 = arg1 as FCWrapper;
            FCWrapper fwarg2 = arg2 as FCWrapper;

            // Values that are not both FCWrapper instances, including nulls, are never equal.
            // Example: two wrappers with the same FCHeader Guid but different SDHeader Guids
            // return false, because both Guid pairs must match.
            if (fwarg1 != null && fwarg2 != null)
                if (fwarg1.FCHeader.Guid == fwarg2.FCHeader.Guid && fwarg1.SDHeader.Guid == fwarg2.SDHeader.Guid)
                    return true;
            
            return false;
        }

        /// <summary>
        /// Navigation does no setup. The list's contents come only from aggregator events.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            
        }
        #endregion


      
       
    }
}
