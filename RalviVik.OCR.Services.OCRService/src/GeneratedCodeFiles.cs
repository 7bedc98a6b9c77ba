/*
 * Defines the HTTP interface of the OCR service: GET routes return raw WCF messages for a document
 * page's text, an XSLT and a CSS file, and an upload route reads the request body as a stream. Two
 * enums give document states fixed numeric values.
 */
namespace RalviVik.OCR.Services.OCRService {
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.ServiceModel.Channels;
    using System.IO;
    using System;
    
    
    [ServiceContractAttribute()]
    public interface IHttpOcrService
    {
        
        /// <summary>
        /// The query values f and p bind to document and pageNumber, so "ocr?f=a.tif&amp;p=2" calls
        /// GetTextHtml("a.tif", 2).
        /// </summary>
        [OperationContractAttribute()]
        [WebGetAttribute(UriTemplate = "ocr?f={document}&p={pageNumber}", ResponseFormat = WebMessageFormat.Xml, BodyStyle = WebMessageBodyStyle.Bare)]
        Message GetTextHtml(string document, int pageNumber);
        [OperationContractAttribute()]
        [WebGetAttribute(UriTemplate = "textshot2html.xslt", ResponseFormat = WebMessageFormat.Xml, BodyStyle = WebMessageBodyStyle.Bare)]
        Message GetTextshot2Html();
        [OperationContractAttribute()]
        [WebGetAttribute(UriTemplate = "textshot.css", ResponseFormat = WebMessageFormat.Xml, BodyStyle = WebMessageBodyStyle.Bare)]
        Message GetTextshotCss();

        /// <summary>
        /// Uploads documents to OCR-Server
        /// </summary>
        /// <param name="input">Uploaded content</param>
        [WebInvokeAttribute(UriTemplate="Upload", ResponseFormat=WebMessageFormat.Xml, BodyStyle=WebMessageBodyStyle.Bare)]
        Message UploadDocument(Stream input);
    }

    /// <summary>
    /// Closed is 0, so default(DocumentState) is Closed.
    /// </summary>
    public enum DocumentState
    {
        Open = 1,
        Closed = 0
    }

    /// <summary>
    /// PendingOpen is 0 and is therefore the default.
    /// </summary>
    public enum DocumentStateOnProcess
    {
        PendingOpen = 0,
        Open = 1
    }
}
