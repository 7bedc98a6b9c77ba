/*
 * Declares the WCF contract that the provider worker hosts. Every OCR operation carries an
 * explicit Action and ReplyAction under the ServiceBase path, so a message built from the OCR
 * service contract is dispatched to the matching operation here, and its reply is accepted back.
 * InitProvider and BeginShutDown use actions under the ProviderService path and exist only on this
 * contract. The known types and ExceptionInfo faults mirror the OCR contract, so documents and
 * fault details serialize the same way on both sides.
 */
namespace RalviVik.OCR.Services.ProviderService
{
    using System;
    using System.ServiceModel;
    using RalviVik.Settings.Barcode;

    /// <summary>
    /// The provider service that a worker process (018) hosts for the OCR service: the OCR
    /// operations under the actions of the OCR service plus the engine's start and end. Wire
    /// contract: 023's ProviderService folder.
    /// </summary>
    [ServiceContract(Name = "ProviderService", Namespace = "http://dev.ralvivik.com/services/ocr")]
    [ServiceKnownType(typeof(LocalDocument))]
    [ServiceKnownType(typeof(BinaryDocument))]
    public interface IService
    {
        /// <summary>
        /// Without an explicit Action, WCF would derive ".../ProviderService/GetTextXml" from this
        /// contract's Name, which ServiceBase messages never carry. Each Action string must equal
        /// the one WCF derives for the same operation on the OCR contract.
        /// </summary>
        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextXml", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextXmlResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultXmlText GetTextXml(InputDocument document, int pageNumber, OCRSettings settings);

        /// <summary>
        /// Parameter names matter as well: they become the element names in the message body, so
        /// they must match the OCR contract's parameters for the request to deserialize.
        /// </summary>
        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetText", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultTextDocument GetText(InputDocument document, ZoneSettings[] settings);

        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetLines", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetLinesResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultLinesDocument GetLines(InputDocument document, ZoneSettings[] settings);

        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetWords", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetWordsResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultWordsDocument GetWords(InputDocument document, ZoneSettings[] settings);

        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/Enhance", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/EnhanceResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        EnhancementResult Enhance(InputDocument document, EnhanceSettings settings);

        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/OpenLocalDocument", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/OpenLocalDocumentResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        Guid OpenLocalDocument(LocalDocument document);

        /// <summary>
        /// The document's bytes travel in the message body, so their size counts toward the
        /// binding's message size limit.
        /// </summary>
        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/OpenDocument", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/OpenDocumentResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        Guid OpenDocument(BinaryDocument document);

        /// <summary>
        /// Returns nothing but keeps a ReplyAction, so the call is request-reply and the caller
        /// waits for the worker to finish or to fault.
        /// </summary>
        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/CloseDocuments", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/CloseDocumentsResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        void CloseDocuments(Guid[] documenIds);

        /// <summary>
        /// Each reply action is the request action plus "Response", the form WCF derives by
        /// default, so it matches what the OCR contract expects.
        /// </summary>
        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextAndBarcodeXml", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextAndBarcodeXmlResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultXmlText GetTextAndBarcodeXml(InputDocument document, int pageNumber, OCRSettings settings, BarcodeSettings barcodeSettings);

        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetBarcodeXml", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetBarcodeXmlResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultXmlText GetBarcodeXml(InputDocument document, int pageNumber, BarcodeSettings settings);

        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextOfOpenDocument", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextOfOpenDocumentResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultTextDocument GetTextOfOpenDocument(Guid documentId, ZoneSettings[] settings);

        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetLinesOfOpenDocument", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetLinesOfOpenDocumentResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultLinesDocument GetLinesOfOpenDocument(Guid documentId, ZoneSettings[] settings);

        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetWordsOfOpenDocument", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/GetWordsOfOpenDocumentResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ResultWordsDocument GetWordsOfOpenDocument(Guid documentId, ZoneSettings[] settings);

        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ServiceBase/RegisteredProviders", ReplyAction = "http://dev.ralvivik.com/services/ocr/ServiceBase/RegisteredProvidersResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        ProviderInfo[] RegisteredProviders();

        /// <summary>
        /// Has no counterpart on the OCR contract, so a message built for the OCR service can never
        /// reach it; only a client of this contract can call it.
        /// </summary>
        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ProviderService/InitProvider", ReplyAction = "http://dev.ralvivik.com/services/ocr/ProviderService/InitProviderResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        void InitProvider(Guid id);

        /// <summary>
        /// Also request-reply: it takes no arguments and returns nothing, yet the caller still
        /// receives a reply or an ExceptionInfo fault.
        /// </summary>
        [OperationContract(Action = "http://dev.ralvivik.com/services/ocr/ProviderService/BeginShutDown", ReplyAction = "http://dev.ralvivik.com/services/ocr/ProviderService/BeginShutDownResponse")]
        [FaultContract(typeof(ExceptionInfo), Name = "ExceptionInfo")]
        void BeginShutDown();
    }
}
