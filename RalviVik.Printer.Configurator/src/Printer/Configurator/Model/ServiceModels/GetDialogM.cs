/*
 * Fetches the header information of one store dialog by id. Execute clears the loaded flag and
 * issues the request; the callback stores the dialog and calls base.OnLoad only when CheckError
 * finds no error.
 */
using System;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.Clients;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Silverlight.WAFClient;

namespace RalviVik.Printer.Configurator.Model.ServiceModels
{
    public class GetDialogM : BaseServiceModel<GetDialogM>
    {
        private bool dialogLoaded;

 
        public Guid DialogID { get; private set; }
 

        public StoreDialog Dialog { get; private set; }

        public GetDialogM(Guid dialogID, params Action<GetDialogM>[] postCallbacks)
            : base(postCallbacks)
        {
            DialogID = dialogID;
        }


        public override void Execute()
        {
            base.Execute();
            dialogLoaded = false;

            App.Instance.ConfigSettingsService.GetStoreDialog(OnGetStoreDialogFinished, DialogID, StoreDialogContentFilterFlag.RetrieveHeaderInfo);
        }

        private void OnGetStoreDialogFinished(GetStoreDialogCompletedEventArgs e)
        {
            // On an error, dialogLoaded stays false and base.OnLoad is not called from here, so
            // IsLoaded remains false.
            if (!CheckError(e.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetDialog")))
            {

                dialogLoaded = true;

                // A null result is stored as it is.
                Dialog = e.Result;
                base.OnLoad();
            }
        }

        protected override bool IsLoaded
        {
            get { return dialogLoaded; }
        }

        internal override GetDialogM Self
        {
            get { return this; }
        }
    }
}
