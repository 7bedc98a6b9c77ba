/*
 * Loads the file cabinet and store dialog data a printer configuration editor needs, with one
 * Execute starting several service requests at once. Each completion callback checks for an error,
 * stores its result, sets its own flag and calls base.OnLoad, so the replies may arrive in any
 * order. IsLoaded joins the five flags. The constructor decides whether store dialog headers are
 * fetched at all, and the two Guids decide whether the single cabinet and dialog are fetched.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RalviVik.Printer.Configurator.Model;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.WebBaskets;
using RalviVik.Silverlight.WAFClient;


namespace RalviVik.Printer.Configurator.Model.ServiceModels
{
    /// <summary>
    /// Loads file cabinet headers, store dialog headers, web baskets and, if requested, one file
    /// cabinet and one store dialog.
    /// </summary>
    public class GetFCInfoM : BaseServiceModel<GetFCInfoM>
    {
        /// <summary>
        /// One flag per request, each true once that request has succeeded or was never needed.
        /// </summary>
        private bool fileCabinetHeadersLoaded;
        private bool storeDialogHeadersLoaded;
        private bool basketsLoaded;
        private bool fileCabinetLoaded;
        private bool storeDialogLoaded;

        /// <summary>
        /// Guid.Empty in either field means the matching object is not requested, and its property
        /// stays null.
        /// </summary>
        private Guid fileCabinetGuid;
        private Guid storeDialogGuid;

 

        public ObservableCollection<FileCabinetHeader> FileCabinetHeaders { get; private set; }
		public ObservableCollection<DialogHeader> StoreDialogHeaders { get; private set; }
		public ObservableCollection<WebBasket> WebBaskets { get; private set; }

        public DWFileCabinet FileCabinet { get; private set; }
        public StoreDialog StoreDialog { get; private set; }

        public GetFCInfoM(List<DialogHeader> sdHeaders, Guid fileCabinetGuid, Guid storeDlgGuid,  params Action<GetFCInfoM>[] postCallbacks)
            : base(postCallbacks)
        {
            this.fileCabinetGuid = fileCabinetGuid;
            this.storeDialogGuid = storeDlgGuid;
            // Headers passed in by the caller are copied, so no service call is made for them.
            // Null means they must be fetched.
            if (null != sdHeaders)
            {
                storeDialogHeadersLoaded = true;
                StoreDialogHeaders = new ObservableCollection<DialogHeader>();
                sdHeaders.ForEach(sd => StoreDialogHeaders.Add(sd));
            }
            else
            {
                storeDialogHeadersLoaded = false;
            }
        }


        public override void Execute()
        {
            base.Execute();
            // storeDialogHeadersLoaded is not cleared here. Headers given to the constructor, or
            // fetched by an earlier run, are therefore not requested again.
            fileCabinetHeadersLoaded = false;

            basketsLoaded = false;

            // Guid.Empty means the item was not requested, so its flag is set at once and no call
            // is made.
            if (fileCabinetGuid == Guid.Empty)
            {
                fileCabinetLoaded = true;
            }

            if (storeDialogGuid == Guid.Empty)
            {
                storeDialogLoaded = true;
            }

            if (!storeDialogHeadersLoaded)
            {
                App.Instance.ConfigSettingsService.GetStoreDialogHeaders(OnSDHeadersLoaded, new StoreDialogQuery());
            }

          
            // File cabinet headers and web baskets are requested on every Execute, whatever the
            // constructor received.
            App.Instance.ConfigSettingsService.GetFileCabinetHeaders(OnFCHeadersLoaded);
            App.Instance.ConfigSettingsService.GetWebBaskets(OnWebBasketsLoaded, new WebBasketQuery());

            if (!fileCabinetLoaded)
            {
                // The query names a single Guid, and only the first entry of the reply is kept.
                App.Instance.ConfigSettingsService.GetFileCabinets(OnFileCabinetLoaded, new FileCabinetQuery() { Guid = fileCabinetGuid });
            }
            if (!storeDialogLoaded)
            {
                App.Instance.ConfigSettingsService.GetStoreDialog(OnStoreDialogLoaded, storeDialogGuid, StoreDialogContentFilterFlag.RetrieveHeaderInfo);
            }

        }

        private void OnFileCabinetLoaded(RalviVik.WAFServices.Clients.GetFileCabinetsCompletedEventArgs args)
        {
            // Each callback sets its flag only on success. Any failure leaves IsLoaded false for
            // good.
            if (!CheckError(args.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetFC")))
            {
                fileCabinetLoaded = true;
                // An empty reply still sets the flag, so the load can finish with FileCabinet left
                // null.
                if (args.Result.Count > 0) FileCabinet = args.Result[0];
                 
                base.OnLoad();
            }
        }
        private void OnStoreDialogLoaded(GetStoreDialogCompletedEventArgs e)
        {
            if (!CheckError(e.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetDialog")))
            {

                storeDialogLoaded = true;

                // Only header information was requested for the dialog, so the rest of its content
                // should not be relied on.
                StoreDialog = e.Result;
                base.OnLoad();
            }
        }

        private void OnFCHeadersLoaded(GetFileCabinetHeadersCompletedEventArgs e)
        {
            if (!CheckError(e.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetFCHeaders")))
            {
                fileCabinetHeadersLoaded = true;
                // The service's collection is assigned directly here, unlike store dialog headers
                // and baskets, which are rebuilt into new collections.
                FileCabinetHeaders = e.Result;
                base.OnLoad();
            }
        }

        private void OnSDHeadersLoaded(GetStoreDialogHeadersCompletedEventArgs e)
        {
            if (!CheckError(e.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetSDHeaders")))
            {

                storeDialogHeadersLoaded = true;

                StoreDialogHeaders = new ObservableCollection<DialogHeader>();
                // Every item is added as a StoreDialogHeader into a collection of DialogHeader.
                foreach (StoreDialogHeader sd in e.Result)
                {
                    StoreDialogHeaders.Add(sd);
                }
                
                base.OnLoad();
            }
        }


        private void OnWebBasketsLoaded(GetWebBasketsCompletedEventArgs e)
        {
            // A null result without an error is treated as no baskets.
            if (null == e.Error && null == e.Result)
            {
                basketsLoaded = true;
                WebBaskets = new ObservableCollection<WebBasket>();
                base.OnLoad();
                return;
            }
            if (!CheckError(e.Error, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetWebBaskets")))
            {
                basketsLoaded = true;

                WebBaskets = new ObservableCollection<WebBasket>();
                foreach (var w in e.Result)
                {
                    WebBaskets.Add(w);

                }
                base.OnLoad();
            }
        }

        /// <summary>
        /// With headers supplied and both Guids empty, for example, only the file cabinet headers
        /// and baskets replies remain, and the second of them to succeed turns this true.
        /// </summary>
        protected override bool IsLoaded
        {
            get { return fileCabinetHeadersLoaded && storeDialogHeadersLoaded && basketsLoaded && fileCabinetLoaded && storeDialogLoaded; }
        }

        /// <summary>
        /// Gives the generic base class this instance as its own type.
        /// </summary>
        internal override GetFCInfoM Self
        {
            get { return this; }
        }
    }
}
