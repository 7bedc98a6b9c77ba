namespace RalviVik.OCR.Services.OCRService.ProviderService {
    using System;
    
    
    /// <summary>
    /// OCR web service.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dev.ralvivik.com/services/ocr", ConfigurationName="ProviderService.ProviderService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ProviderService {
        
        /// <summary>
        /// This method performs text recognition on the specified document and returns optical character recognition 
        /// results as XML string.
        /// </summary>
        /// <remarks>This method is used for sending the images to be analyzed, as well as all OCR 
        /// parameters, to the server. Results are either OCR text in plain text and/or XML format with formatting 
        /// information as specified by parameter “ResultTypeOfRecognition”. </remarks>
        /// <param name="document">Source document to retrieve text or pictures from.</param>
        /// <param name="pageNumber">Page number in source document the text shall be 
        /// retrieved from (TIFF image only - multiple images part of a PDF document not supported)</param>
        /// <param name="settings">Please have a look at the description of parameter 
        /// “OCRSettings” for examples defining the parameter.</param>
        /// <returns>Please have a look at the description of type “ResultXml” for 
        /// examples defining the parameter.</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextXml", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextXmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextXmlExceptionInfoFault", Name="ExceptionInfo")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.LocalDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.BinaryDocument))]
        RalviVik.OCR.Services.ResultXmlText GetTextXml(RalviVik.OCR.Services.InputDocument document, int pageNumber, RalviVik.OCR.Services.OCRSettings settings);

        /// <summary>
        /// This method performs text recognition on specified zones and returns the results as separate blocks of text 
        /// </summary>
        /// <remarks>This method is used for sending the images to be analyzed, as well as all 
        /// OCR parameters, to the server. Results are either OCR text in plain text and/or XML format with formatting 
        /// information as specified by parameter “ResultTypeOfRecognition”.</remarks>
        /// <param name="document">Source document to retrieve text 
        /// or pictures from.</param>
        /// <param name="settings">Defines individual zones on a 
        /// single page. For each zone to be retrieved one ocrSettings element is to be defined; 
        /// see the description of parameter “OCRSettings” for examples defining the parameter</param>
        /// <returns>Object containing the OCR text</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.LocalDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.BinaryDocument))]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextExceptionInfoFault", Name="ExceptionInfo")]
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetText", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextResponse")]
        RalviVik.OCR.Services.ResultTextDocument GetText(RalviVik.OCR.Services.InputDocument document, RalviVik.OCR.Services.ZoneSettings[] settings);

        /// <summary>
        /// This method performs text recognition on specified zones and returns the results as lines array.
        /// </summary>
        /// <remarks>This method is used for sending the images to be analyzed, as well as all OCR parameters, 
        /// to the server. Results are either OCR text in plain text and/or XML format with formatting 
        /// information as specified by parameter “ResultTypeOfRecognition”.</remarks>
        /// <param name="document">Source document to retrieve text 
        /// or pictures from.</param>
        /// <param name="settings">Defines individual zones on a 
        /// single page. For each zone to be retrieved one ocrSettings element is to be defined; 
        /// see the description of parameter “OCRSettings” for examples defining the parameter</param>
        /// <returns>Object containing the OCR lines</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.LocalDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.BinaryDocument))]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetLinesExceptionInfoFault", Name="ExceptionInfo")]
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetLines", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/GetLinesResponse")]
        RalviVik.OCR.Services.ResultLinesDocument GetLines(RalviVik.OCR.Services.InputDocument document, RalviVik.OCR.Services.ZoneSettings[] settings);

        /// <summary>
        /// This method performs text recognition on specified zones and returns the results as words array.
        /// </summary>
        /// <remarks>This method is used for sending the images to be analyzed, as well as all OCR parameters, 
        /// to the server. Results are either OCR text in plain text and/or XML format with formatting information as 
        /// specified by parameter “ResultTypeOfRecognition”.</remarks>
        /// <param name="document">Source document to retrieve text 
        /// or pictures from.</param>
        /// <param name="settings">Defines individual zones on a 
        /// single page. For each zone to be retrieved one ocrSettings element is to be defined; 
        /// see the description of parameter “OCRSettings” for examples defining the parameter</param>
        /// <returns>Object containing the OCR words</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetWords", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/GetWordsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.LocalDocument))]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetWordsExceptionInfoFault", Name="ExceptionInfo")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.BinaryDocument))]
        RalviVik.OCR.Services.ResultWordsDocument GetWords(RalviVik.OCR.Services.InputDocument document, RalviVik.OCR.Services.ZoneSettings[] settings);

        /// <summary>
        /// This method enhances the specified document.
        /// </summary>
        /// <param name="document">Source document to enhance.</param>
        /// <param name="settings">Enhancement settings.</param>
        /// <returns>Result of the enhancement</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.LocalDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.BinaryDocument))]
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/Enhance", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/EnhanceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/EnhanceExceptionInfoFault", Name="ExceptionInfo")]
        RalviVik.OCR.Services.EnhancementResult Enhance(RalviVik.OCR.Services.InputDocument document, RalviVik.OCR.Services.EnhanceSettings settings);

        /// <summary>
        /// This method opens a local document.
        /// </summary>
        /// <param name="document">Local document to open.</param>
        /// <returns>Unique identifier of the open document</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/OpenLocalDocumentExceptionInfoFault", Name="ExceptionInfo")]
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/OpenLocalDocument", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/OpenLocalDocumentResponse")]
        System.Guid OpenLocalDocument(RalviVik.OCR.Services.LocalDocument document);

        /// <summary>
        /// This method opens a binary document.
        /// </summary>
        /// <param name="document">Binary document to open.</param>
        /// <returns>Unique identifier of the open document</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/OpenDocumentExceptionInfoFault", Name="ExceptionInfo")]
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/OpenDocument", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/OpenDocumentResponse")]
        System.Guid OpenDocument(RalviVik.OCR.Services.BinaryDocument document);

        /// <summary>
        /// This method closes the specified open documents.
        /// </summary>
        /// <param name="documenIds">Unique identifiers of the open documents.</param>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/CloseDocuments", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/CloseDocumentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/CloseDocumentsExceptionInfoFault", Name="ExceptionInfo")]
        void CloseDocuments(System.Guid[] documenIds);

        /// <summary>
        /// This method performs text recognition on the specified zones of the specified document and returns the results as XML.
        /// </summary>
        /// <remarks>This method is used for sending the images to be analyzed, as well as all 
        /// OCR parameters, to the server. Results are either OCR text in plain text and/or XML format with formatting information as 
        /// specified by parameter “ResultTypeOfRecognition”.</remarks>
        /// <param name="document">Source document to retrieve text or 
        /// pictures from.</param>
        /// <param name="pageNumber">Page number in source document the text 
        /// shall be retrieved from (TIFF image only - multiple images part of a PDF document not supported)</param>
        /// <param name="settings">Defines individual zones on a single 
        /// page. For each zone to be retrieved one ocrSettings element is to be defined; see the description 
        /// of parameter “OCRSettings” for examples defining the parameter.</param>
        /// <param name="barcodeSettings">Please have a look at the description of 
        /// parameter “BarcodeSettings” for examples defining the parameter.</param>
        /// <returns>Please have a look at the description of parameter “ResultXml” for 
        /// examples defining the parameter.</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.LocalDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.BinaryDocument))]
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextAndBarcodeXml", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextAndBarcodeXmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextAndBarcodeXmlExceptionInfoFault", Name="ExceptionInfo")]
        RalviVik.OCR.Services.ResultXmlText GetTextAndBarcodeXml(RalviVik.OCR.Services.InputDocument document, int pageNumber, RalviVik.OCR.Services.OCRSettings settings, RalviVik.Settings.Barcode.BarcodeSettings barcodeSettings);

        /// <summary>
        /// This method performs barcode recognition on the specified document and returns the results as XML.
        /// </summary>
        /// <param name="document">Source document to retrieve text 
        /// or pictures from.</param>
        /// <param name="pageNumber">Page number in source document the text shall be 
        /// retrieved from (TIFF image only - multiple images part of a PDF document not supported)</param>
        /// <param name="settings">Please have a look at the description of 
        /// parameter “BarcodeSettings” for examples defining the parameter.</param>
        /// <returns>Please have a look at the description of parameter “ResultXml” for 
        /// examples defining the parameter.</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetBarcodeXml", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/GetBarcodeXmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetBarcodeXmlExceptionInfoFault", Name="ExceptionInfo")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.BinaryDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalviVik.OCR.Services.LocalDocument))]
        RalviVik.OCR.Services.ResultXmlText GetBarcodeXml(RalviVik.OCR.Services.InputDocument document, int pageNumber, RalviVik.Settings.Barcode.BarcodeSettings settings);

        /// <summary>
        /// This method performs text recognition on the specified zones of the specified 
        /// document and returns the results as an array with one entry per zone.
        /// </summary>
        /// <param name="documentId">Unique identifier of open source document to retrieve 
        /// text or pictures from. </param>
        /// <param name="settings">Defines individual zones on a single page. For each 
        /// zone to be retrieved one ocrSettings element is to be defined; see the description 
        /// of parameter “OCRSettings” for examples defining the parameter;</param>
        /// <returns>Object with OCR text for each zone specified</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextOfOpenDocument", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextOfOpenDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetTextOfOpenDocumentExceptionInfoF" +
            "ault", Name="ExceptionInfo")]
        RalviVik.OCR.Services.ResultTextDocument GetTextOfOpenDocument(System.Guid documentId, RalviVik.OCR.Services.ZoneSettings[] settings);

        /// <summary>
        /// This method performs text recognition on the specified zones of the 
        /// specified document and returns the results as an array with one entry per zone.
        /// </summary>
        /// <param name="documentId">Unique identifier of open source document to retrieve 
        /// text or pictures from. </param>
        /// <param name="settings">Defines individual zones on a single page. 
        /// For each zone to be retrieved one ocrSettings element is to be 
        /// defined; see the description of parameter “OCRSettings” for 
        /// examples defining the parameter;</param>
        /// <returns>Object as list of lines</returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetLinesOfOpenDocumentExceptionInfoF" +
            "ault", Name="ExceptionInfo")]
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetLinesOfOpenDocument", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/GetLinesOfOpenDocumentResponse")]
        RalviVik.OCR.Services.ResultLinesDocument GetLinesOfOpenDocument(System.Guid documentId, RalviVik.OCR.Services.ZoneSettings[] settings);

        /// <summary>
        /// This method performs text recognition on the specified zones of the specified
        /// document and returns the results as an array with one entry per zone.
        /// </summary>
        /// <remarks>This method is used for sending the images to be analyzed, as well 
        /// as all OCR parameters, to the server. Results are either OCR text in plain 
        /// text and/or XML format with formatting information as specified by parameter 
        /// “ResultTypeOfRecognition”.</remarks>
        /// <param name="documentId">Unique identifier of open source document 
        /// to retrieve text or pictures from. </param>
        /// <param name="settings">Defines individual zones on a single page. For each 
        /// zone to be retrieved one ocrSettings element is to be defined; see the description 
        /// of parameter “OCRSettings” for examples defining the parameter;</param>
        /// <returns>Object as list of words </returns>
        /// <exception cref="RalviVik.OCR.Services.ExceptionInfo">Exception that encapsulates 
        /// OCR-Exception during processing.</exception>
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetWordsOfOpenDocumentExceptionInfo" +
            "Fault", Name="ExceptionInfo")]
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ServiceBase/GetWordsOfOpenDocument", ReplyAction="http://dev.ralvivik.com/services/ocr/ServiceBase/GetWordsOfOpenDocumentResponse")]
        RalviVik.OCR.Services.ResultWordsDocument GetWordsOfOpenDocument(System.Guid documentId, RalviVik.OCR.Services.ZoneSettings[] settings);

        /// <summary>
        /// This is an internal method to initialize the ocr provider. Will happen on process start. 
        /// </summary>
        /// <param name="id">the id of the provider</param>
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ProviderService/InitProviderExceptionInfoFaul" +
            "t", Name="ExceptionInfo")]
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ProviderService/InitProvider", ReplyAction="http://dev.ralvivik.com/services/ocr/ProviderService/InitProviderResponse")]
        void InitProvider(System.Guid id);

        /// <summary>
        /// This is an internal method to shutdown the ocr provider
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://dev.ralvivik.com/services/ocr/ProviderService/BeginShutDown", ReplyAction="http://dev.ralvivik.com/services/ocr/ProviderService/BeginShutDownResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalviVik.OCR.Services.ExceptionInfo), Action="http://dev.ralvivik.com/services/ocr/ProviderService/BeginShutDownExceptionInfoFau" +
            "lt", Name="ExceptionInfo")]
        void BeginShutDown();
    }
}
