/*
 * Fetches one file cabinet by GUID through the given settings service and hands the outcome to a
 * callback. GetFileCabinetM issues the query on Execute. GetFileCabinetResult carries the
 * requested GUID together with the cabinet or the error, so the caller can tell which request it
 * answers.
 */
using System;
using RalviVik.WAFServices.DataContracts.FileCabinet;

using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Model.ServiceModels
{
    public class GetFileCabinetM
    {
        private Guid fcGuid;
        private IConfigSettingsService service ;
        private Action<GetFileCabinetResult> callback;
        private GetFileCabinetResult result;

        #region constructors
        public GetFileCabinetM(IConfigSettingsService service ,Guid fileCabinetGuid ,Action<GetFileCabinetResult> callback)
        {
            this.service = service;
            fcGuid = fileCabinetGuid;
            this.callback = callback;
        }
        #endregion 


        #region public properties
        public Guid FileCabinetGuid { get { return fcGuid; } }
        #endregion

        #region public methods
        public void Execute()
        {
            service.GetFileCabinets(OnGetFileCabinetFinished, new FileCabinetQuery() { Guid = FileCabinetGuid });
        }

        /// <summary>
        /// Builds a new result on each completion and always invokes the callback, also when the
        /// request failed or found nothing.
        /// </summary>
        private void OnGetFileCabinetFinished(RalviVik.WAFServices.Clients.GetFileCabinetsCompletedEventArgs args)
        {
            result = new GetFileCabinetResult(FileCabinetGuid);
            result.Error = args.Error;
            // The cabinet is set only when there is no error and at least one match, taking the
            // first; otherwise FileCabinet stays null.
            if (args.Error == null && args.Result.Count > 0) result.FileCabinet = args.Result[0];

            callback(result);


        }
        #endregion
    }

    public class GetFileCabinetResult
    {
        #region private members
        private Guid fileCabinetGuid;
        private RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet fileCabinet;
        private Exception error;
        #endregion

        #region constructors
        public GetFileCabinetResult(Guid fcGuid)
        {
            fileCabinetGuid = fcGuid;
        }

        #endregion

        #region public properties
        public Guid FileCabinetGuid { get { return fileCabinetGuid; } }
        public RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet FileCabinet { get {return fileCabinet;} set {fileCabinet =value;}}
        public Exception Error { get { return error; } set { error = value; } }
        #endregion


    }
}
