/*
 * Declares an asynchronous WCF contract for reading PDFs: a PDF sent as bytes is opened and yields
 * a Guid handle, which BeginClosePdf and BeginProcessRecognitionConfig take, while the other
 * operations recognize zones, search texts or tables, or return metadata. Each operation is split
 * into a Begin method returning IAsyncResult and an End method that yields the result.
 */
using System;
using System.ServiceModel;
using RalviVik.Jobs.Config;
using System.ServiceModel.Web;
using System.Runtime.Serialization;

namespace RalviVik.Recognition
{
    [ServiceContract(Namespace="http://dev.ralvivik.example/recognition")]
    public interface IRecognitionService
    {
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginOpenPdf(byte[] pdfFile, AsyncCallback callback, object state);
        Guid EndOpenPdf(IAsyncResult asyncResult);

        /// <summary>
        /// WrappedRequest sends pdfFile and getXmlOriginal as named members of one request body;
        /// unlike BeginOpenPdf, the result is XmlMetadata rather than a Guid handle.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        IAsyncResult BeginOpenPdfWithMetadata(byte[] pdfFile, bool getXmlOriginal, AsyncCallback callback, object state);
        XmlMetadata EndOpenPdfWithMetadata(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetMetadataSchema(string xmlTypeId, AsyncCallback callback, object state);
        XmlMetadata EndGetMetadataSchema(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginClosePdf(Guid fileHandle, AsyncCallback callback, object state);
        void EndClosePdf(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRecognizeZones(Zones zones, AsyncCallback callback, object state);
        ZoneResults EndRecognizeZones(IAsyncResult asyncResult);

        /// <summary>
        /// EndFindTexts returns Zones, the same type BeginRecognizeZones accepts, so found text
        /// locations can be passed on for recognition.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginFindTexts(TextSearches searches, AsyncCallback callback, object state);
        Zones EndFindTexts(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginFindTable(TableSearch search, AsyncCallback callback, object state);
        MultipageTableResult EndFindTable(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRecognizeAndFindTexts(ZoneSearches searches, AsyncCallback callback, object state);
        ZoneSearchResults EndRecognizeAndFindTexts(IAsyncResult asyncResult);

        /// <summary>
        /// WrappedRequest carries the file handle and the config together in one body.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        IAsyncResult BeginProcessRecognitionConfig(Guid fileHandle, RecognizeActConfig recognitionConfig, AsyncCallback callback, object state);
        TargetFields EndProcessRecognitionConfig(IAsyncResult asyncResult);
    }

    /// <summary>
    /// The data contract serializes this enum by member name, so only these three values can be
    /// sent.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
    public enum ZoneType
    {
        [EnumMember]
        Text,
        [EnumMember]
        Barcode,
        [EnumMember]
        Table
    }
}
