/*
 * Declares an asynchronous WCF printing contract, reachable over web HTTP, for fetching a temp
 * file, printing a PDF together with extra files, listing printer names, and sending print or page
 * settings to get settings of the same type back, each split into a Begin and End pair.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;

namespace RalviVik.Desktop.PrinterService
{
    [ServiceContract(Namespace = "RalviVik.Desktop.PrinterService")]
    public interface IPrinterService
    {
        /// <summary>
        /// WebGet takes fileName from the query string, since a GET request carries no body.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare)]
        IAsyncResult BeginGetTempFile(string fileName, AsyncCallback callback, object state);
        void EndGetTempFile(IAsyncResult asyncResult);

        /// <summary>
        /// WrappedRequest puts filename, additionalFiles and settings as named members of one POST
        /// body, because a bare body can carry only a single parameter.
        /// </summary>
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginPrintPdf(string filename, List<string> additionalFiles, PrintSettings settings, AsyncCallback callback, object state);
        void EndPrintPdf(IAsyncResult asyncResult);

        /// <summary>
        /// With no Method set, WebInvoke defaults to POST, even though this call sends no
        /// parameters.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare)]
        IAsyncResult BeginGetPrinters(AsyncCallback callback, object state);
        string[] EndGetPrinters(IAsyncResult asyncResult);

        /// <summary>
        /// Bare means the POST body is the serialized PrintSettings object itself, with no wrapper
        /// element.
        /// </summary>
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare)]
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginEditPrintSettings(PrintSettings settings, AsyncCallback callback, object state);
        PrintSettings EndEditPrintSettings(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare)]
        IAsyncResult BeginEditPageSettings(PageSettings settings, AsyncCallback callback, object state);
        PageSettings EndEditPageSettings(IAsyncResult asyncResult);
    }
}
