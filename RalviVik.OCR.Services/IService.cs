/*
 * Declares the WCF contract of the OCR service. A caller either sends the document with each
 * request, or opens it once, gets back a Guid, and then queries the open document by id until
 * CloseDocuments releases it. Every operation declares ExceptionInfo as its fault detail. The
 * known types let an InputDocument parameter arrive as a LocalDocument or a BinaryDocument.
 */
namespace RalviVik.OCR.Services
{
    using System;
    using System.ServiceModel;
    using RalviVik.Settings.Barcode;

    /// <summary>
    /// The OCR service: open and close documents, read text, lines, words and barcodes, enhance
    /// images. Its actions are "http://dev.ralvivik.com/services/ocr/ServiceBase/&lt;operation&gt;",
    /// which the provider service shares.
    /// </summary>
    [ServiceContract(Name = "ServiceBase", Namespace = "http://dev.ralvivik.com/services/ocr")]
    [ServiceKnownType(typeof(LocalDocument))]
    [ServiceKnownType(typeof(BinaryDocument))]
    public interface IService
    {
        /// <summary>
        /// No Action is set, so WCF derives each action from the namespace, the contract Name and
        /// the operation name. Renaming the contract or an operation changes the action, and it
        /// then no longer matches the explicit actions of the provider contract.
        /// </summary>
        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultXmlText GetTextXml(InputDocument document, int pageNumber, OCRSettings settings);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultTextDocument GetText(InputDocument document, ZoneSettings[] settings);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultLinesDocument GetLines(InputDocument document, ZoneSettings[] settings);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultWordsDocument GetWords(InputDocument document, ZoneSettings[] settings);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        EnhancementResult Enhance(InputDocument document, EnhanceSettings settings);

        /// <summary>
        /// Takes a LocalDocument, which names a file by FileName instead of carrying the bytes as
        /// OpenDocument's BinaryDocument does.
        /// </summary>
        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        Guid OpenLocalDocument(LocalDocument document);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        Guid OpenDocument(BinaryDocument document);

        /// <summary>
        /// Takes several ids in one request; the parameter name is also the element name in the
        /// message body.
        /// </summary>
        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        void CloseDocuments(Guid[] documenIds);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultXmlText GetTextAndBarcodeXml(InputDocument document, int pageNumber, OCRSettings settings, BarcodeSettings barcodeSettings);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultXmlText GetBarcodeXml(InputDocument document, int pageNumber, BarcodeSettings settings);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultTextDocument GetTextOfOpenDocument(Guid documentId, ZoneSettings[] settings);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultLinesDocument GetLinesOfOpenDocument(Guid documentId, ZoneSettings[] settings);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultWordsDocument GetWordsOfOpenDocument(Guid documentId, ZoneSettings[] settings);

        [OperationContract, FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ProviderInfo[] RegisteredProviders();
    }
}
