/*
 * Pairs a file cabinet header and a dialog header with a localized label, offering a sort key and
 * a command that announces clicks through the shared event aggregator.
 */
using Microsoft.Practices.Prism.Commands;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    public class FCWrapper
    {

        #region Properties

        public FileCabinetHeader FCHeader { get; set; }

        public DialogHeader SDHeader { get; set; }

        public string LocalizedText { get; private set; }

        public DelegateCommand<object> AssignClick { get; set; }

        public FCWrapper Self 
        {
            get { return this; }
        }

        public string SortCriteria 
        {
            // SDHeader must be set first; a StoreDialogHeader named "Invoices" yields "1Invoices",
            // so search, store, info and other dialogs group in that order, each sorted by name.
            get { return GetSortType() + SDHeader.Name; }
        }

        #endregion

        private string GetSortType()
        {
            if(SDHeader is SearchDialogHeader)
                return "0";

            if(SDHeader is StoreDialogHeader)
                return "1";

            if(SDHeader is InfoDialogHeader)
                return "2";

            return "3";
        }

        public FCWrapper(string locText)
        {
            LocalizedText = locText;
            // The command parameter is ignored; this wrapper is sent as Sender so handlers know
            // which entry was clicked.
            AssignClick = new DelegateCommand<object>((o) => EventService.Aggregator.GetEvent<ButtonClickedEvent>().Publish(new ButtonClickedEventArgs() { Sender = this }));
        }
        
    }
}
