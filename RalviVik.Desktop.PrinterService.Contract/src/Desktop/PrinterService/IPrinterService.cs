/*
 * Declares the printer service's WCF contract and binds each operation to an HTTP request through
 * WebGet and WebInvoke, so a client proxy can call it by name. The operations cover listing
 * printers, fetching a temp file, printing a PDF and editing print or page settings.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.Generic;

namespace RalviVik.Desktop.PrinterService
{
    [ServiceContract(Namespace = "RalviVik.Desktop.PrinterService")]
    public interface IPrinterService
    {
        [OperationContract, WebGet(BodyStyle = WebMessageBodyStyle.Bare)]
        string GetTempFile(string fileName);

        /// <summary>
        /// Wrapped request style is needed here because the operation takes three body parameters,
        /// and a bare body can carry only one.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        void PrintPdf(string filename, IEnumerable<string> additionalFiles, PrintSettings settings);

        /// <summary>
        /// WebInvoke without a Method defaults to POST, even though no request body is sent.
        /// </summary>
        [OperationContract, WebInvoke(BodyStyle = WebMessageBodyStyle.Bare)]
        string[] GetPrinters();

        /// <summary>
        /// The caller's settings go in and the edited settings come back, each as a bare body.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare)]
        PrintSettings EditPrintSettings(PrintSettings settings);

        [OperationContract, WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare)]
        PageSettings EditPageSettings(PageSettings settings);
    }
}
