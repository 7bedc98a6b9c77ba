/*
 * Service model for OCR configuration headers on the BaseServiceModel pattern: Execute runs the
 * base setup and clears configsLoaded, and IsLoaded reports that single flag, while OCRHeaders
 * exposes the headers as an observable collection.
 */
using System.Collections.ObjectModel;
using RalviVik.Silverlight.WAFClient;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.OCR;
using RalviVik.WAFServices.DataContracts.Common;
using System;

namespace RalviVik.Printer.Configurator.Model.ServiceModels
{
    public class GetOCRHeadersM : BaseServiceModel<GetOCRHeadersM>
    {
        public ObservableCollection<OCRConfigHeader> OCRHeaders { get; private set; }

        public GetOCRHeadersM(params Action<GetOCRHeadersM>[] postCallbacks)
            : base(postCallbacks)
        {
        }

        private bool configsLoaded;

        public override void Execute()
        {
            base.Execute();

            configsLoaded = false;
        }

        private void OnGetOCRHeadersFinished(ObservableCollection<OCRConfigHeader> cfgs, Exception ex)
        {
        }


        protected override bool IsLoaded { get { return configsLoaded; } }
        internal override GetOCRHeadersM Self { get { return this; } }
    }
}
