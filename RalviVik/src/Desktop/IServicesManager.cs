using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Web;
using RalviVik.Security;

namespace RalviVik.Desktop
{
    /// <summary>
    /// A service for connecting to external servers (like ralvivik) from javascript code.
    /// </summary>
    [ServiceContract(Namespace = "RalviVik.Desktop")]
    public interface IServicesManager
    {
        /// <summary>
        /// Get identifier of the machine. The identifier is a unique random value.
        /// (No authentication required)
        /// </summary>
        /// <returns>Machine identifier</returns>
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [OperationContract(AsyncPattern = true)]
        [Description("Get identifier of the machine. The identifier is a unique random value. (No authentication required)")]
        IAsyncResult BeginGetDesktopId(AsyncCallback callback, object state);
        /// <summary>
        /// AsyncPattern pairs this End method with BeginGetDesktopId, and WCF takes the operation
        /// name GetDesktopId from the Begin method, so both names must change together.
        /// </summary>
        string EndGetDesktopId(IAsyncResult asyncResult);

        /// <summary>
        /// Request the url of a specific service by name,
        /// e.g. PrinterService, ScannerService, SignatureService, DialogService.
        /// (Authentication required)
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        [FaultContract(typeof(Wcf.Faults.AuthenticationFailed))]
        [Description("Request the url of a specific service by name, e.g. PrinterService, ScannerService, SignatureService, DialogService. (Authentication required)")]
        IAsyncResult BeginRetrieveServiceUrl(string serviceName, AsyncCallback callback,
            object state);
        /// <summary>
        /// Unlike its neighbours this operation carries no WebInvoke attribute. An
        /// AuthenticationFailed fault surfaces when this End method is called.
        /// </summary>
        string EndRetrieveServiceUrl(IAsyncResult asyncResult);

        /// <summary>
        /// Transfer RalviVik connection data, i.e. credentials and urls.
        /// A dialog opens and asks the user to give access right to desktop services,
        /// which need authentication. A Desktop Token will be returned.
        /// (no authentication required)
        /// </summary>
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [OperationContract(AsyncPattern = true)]
        [Description("Transfer RalviVik connection data, i.e. credentials and urls. A dialog opens and asks the user to give access right to desktop services, which need authentication. A Desktop Token will be returned. (no authentication required)")]
        IAsyncResult BeginConnectAndRequestToken(UserInfo userInfo, ServiceUrl[] serviceUrls, AsyncCallback callback,
            object state);
        /// <summary>
        /// Returns the desktop token that HasConnection, SetConnectionAsDefault and
        /// ConnectWithToken expect. With WrappedRequest the parameter names become member names of
        /// the request body, so renaming userInfo or serviceUrls changes the wire format.
        /// </summary>
        string EndConnectAndRequestToken(IAsyncResult asyncResult);

        /// <summary>
        /// Transfer RalviVik connection data, i.e. credentials and urls.
        /// A dialog opens and asks the user to give access right to desktop services,
        /// which need authentication. A Desktop Token will be returned.
        /// (no authentication required)
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [Description("Transfer RalviVik connection data, i.e. credentials and urls. A dialog opens and asks the user to give access right to desktop services, which need authentication. A Desktop Token will be returned. (no authentication required)")]
        IAsyncResult BeginRequestToken(AsyncCallback callback, object state);
        /// <summary>
        /// Takes no connection data. It only returns a token usable as desktopToken in the same
        /// operations as the one from ConnectAndRequestToken.
        /// </summary>
        string EndRequestToken(IAsyncResult asyncResult);

        /// <summary>
        /// Ask whether RalviVik connection data is known to the client
        /// (Authentication by desktopToken required)
        /// </summary>
        /// <param name="desktopToken">The desktopToken is returned by <see cref="BeginConnectAndRequestToken"/>, <see cref="BeginRequestToken"/></param>
        [OperationContract(AsyncPattern = true)]
        [FaultContract(typeof(Wcf.Faults.AuthenticationFailed))]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [Description("Ask whether RalviVik connection data is known to the client (Authentication by desktopToken required)")]
        IAsyncResult BeginHasConnection(UserInfo userInfo, ServiceUrl[] serviceUrls, string desktopToken, AsyncCallback callback, object state);
        /// <summary>
        /// The AuthenticationFailed fault declared above is raised from this End call, so callers
        /// must handle it here rather than in the Begin call.
        /// </summary>
        bool EndHasConnection(IAsyncResult asyncResult);

        /// <summary>
        /// Change the default connection to RalviVik, which will be shown in the Connection-DropDown
        /// in the main window. (Authentication by desktopToken required)
        /// </summary>
        /// <param name="desktopToken">The desktopToken is returned by <see cref="BeginConnectAndRequestToken"/>, <see cref="BeginRequestToken"/></param>
        [OperationContract(AsyncPattern = true)]
        [FaultContract(typeof(Wcf.Faults.AuthenticationFailed))]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [Description("Change the default connection to RalviVik, which will be shown in the Connection-DropDown in the main window. (Authentication by desktopToken required)")]
        IAsyncResult BeginSetConnectionAsDefault(UserInfo userInfo, ServiceUrl[] serviceUrls, string desktopToken, AsyncCallback callback, object state);
        /// <summary>
        /// Returns nothing, but it must still be called to learn whether the operation failed, for
        /// example with AuthenticationFailed.
        /// </summary>
        void EndSetConnectionAsDefault(IAsyncResult asyncResult);

        /// <summary>
        /// Transfer RalviVik connection data, i.e. credentials and urls,
        /// without asking the user for access rights.
        /// (Authentication by desktopToken required)
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        [FaultContract(typeof(Wcf.Faults.AuthenticationFailed))]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [Description("Transfer RalviVik connection data, i.e. credentials and urls, without asking the user for access rights. (Authentication by desktopToken required)")]
        IAsyncResult BeginConnectWithToken(UserInfo userInfo, ServiceUrl[] serviceUrls, string desktopToken, AsyncCallback callback,
            object state);
        /// <summary>
        /// Unlike ConnectAndRequestToken, no token is returned, so the caller keeps using the
        /// desktopToken it passed in.
        /// </summary>
        void EndConnectWithToken(IAsyncResult asyncResult);
    }
}
