/*
 * Declares the WCF contract for OCR templates: headers and full OCRConfig objects come back for an
 * OCRQuery, templates are saved one at a time with SaveFlags, and deletion is selected by query.
 */
namespace RalviVik.WAFServices
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using RalviVik.WAFServices.DataContracts.OCR;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    using RalviVik.WAFServices.Exceptions;

    [ServiceContract(Namespace = "http://dev.vendor.example/services/settings", Name = "ocr")]
    public interface IOCRConfigService
    {
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<OCRConfigHeader> GetOCRHeaders(ClientServiceSession session, OCRQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        List<OCRConfig> GetOCRTemplates(ClientServiceSession session, OCRQuery query);

        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        void SaveOCRTemplate(ClientServiceSession session, OCRConfig setting, SaveFlags flags);

        /// <summary>
        /// This is the only operation here that declares dependence and lock faults; no operation
        /// in this contract declares a not-found fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DWSessionException))]
        [FaultContract(typeof(DWRightException))]
        [FaultContract(typeof(DWDependenceException))]
        [FaultContract(typeof(LockException))]
        void DeleteOCRTemplates(ClientServiceSession session, OCRQuery query, DeleteFlags flags);
    }
}
