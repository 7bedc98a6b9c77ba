/*
 * WCF contract for diagnostics on windows and processes: window listings, process and window
 * details, screenshots, text shots per toolkit, clipboard extraction and message debugging. Every
 * operation returns void, so no output comes back in the reply.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [ServiceContract(Namespace = "RalviVik.Desktop.Plugins.SmartConnect")]
    public interface ISmartConnectDbgService
	{
        [OperationContract]
        void RetrieveTopLevelWindows(Boolean omitEmptyTitleWindows);

        [OperationContract]
        void RetrieveWindowsOfProcess(String processId);

        [OperationContract]
        void RetrieveProcessInformation(String processId);

        [OperationContract]
        void RetrieveWindowInformation(IntPtr hwnd);

        [OperationContract]
        void MakeScreenshot(IntPtr hwnd);

        /// <summary>
        /// WrappedRequest is needed because a WebInvoke body in bare style can hold only one
        /// parameter; wrapping sends all three by name.
        /// </summary>
        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        void MakeTextShot(IntPtr hwnd, ExtractionToolkit toolkit, Boolean isHtmlOutput);

        [OperationContract]
        void CreateFaceSampleRendition(ExtractionToolkit toolkit);

        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        void ExtractViaClipboard(IntPtr hwnd, TechMethod method);

        [OperationContract]
        void RetrieveWindowHierarchy(IntPtr hwnd);
        
        [OperationContract]
        void EnableMessageDebugging(IntPtr targetHwnd);

        [OperationContract]
        void DisableMessageDebugging();

    }
}
