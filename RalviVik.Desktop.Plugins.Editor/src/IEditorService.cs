/*
 * Declares the editor service contract that ClientFactory.Create turns into a client proxy. Each
 * operation accepts exactly one JSON request body and returns a string. The four document
 * operations share DocumentTrackingParameters, while the mail operations take the parameter types
 * declared in DataObjects and CopyToClipboard takes plain text.
 */
namespace RalviVik.Desktop.Plugins.Editor
{
    using System.ComponentModel;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// The contract namespace must match on host and client, since it forms part of the contract's
    /// identity.
    /// </summary>
    [ServiceContract(Namespace = "RalviVik.Desktop.Plugins.Editor")]
    public interface IEditorService
    {
        [Description("Download a document from RalviVik servers and open it in an associated application.")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        string Edit(DocumentTrackingParameters data);

        [Description("Download a document from RalviVik servers and open it as read only in an associated application.")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        string View(DocumentTrackingParameters data);

        [Description("Download a document from RalviVik servers and open it with choosed by the user application")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        string OpenWith(DocumentTrackingParameters data);

        [Description("Track a document in the folder structure.")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        string TrackOpenedDocument(DocumentTrackingParameters data);

        [Description("Open a mail client with attachments, which will be downloaded from RalviVik servers.")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        string OpenMailWithDocuments(MailWithDocumentsParameters data);

        [Description("Open a mail client from RalviVik 'Mail' document, which will be downloaded from RalviVik servers. Only for documents imported by 'Active Import' or 'C2Outlook'")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        string OpenMailFromDocument(MailFromDocumentParameters data);

        /// <summary>
        /// Unlike the two mail operations above, this takes EmailParameters directly, with no
        /// platform URL or document to fetch.
        /// </summary>
        [Description("Open a mail client with attachments, which will are locally available.")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        string OpenMail(EmailParameters email);

        /// <summary>
        /// With a bare JSON body, the request is just a JSON string literal holding the text.
        /// </summary>
        [Description("Copy a text to clipboard")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        string CopyToClipboard(string text);
    }
}
