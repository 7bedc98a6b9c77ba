/*
 * Declares an asynchronous service contract for window capture, configuration execution and region
 * operations, along with the data and fault types it exchanges. Each operation is a Begin/End
 * pair, and the IAsyncResult returned by Begin must be passed to the matching End to get the
 * result or a fault.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
   /// <summary>
   /// Under [DataContract], only enum members marked [EnumMember] are serialized, so a new mode
   /// needs the attribute too.
   /// </summary>
   [DataContract]
    public enum RuntimeMode
    {
        [EnumMember]
        Normal,
        [EnumMember]
        Diagnostic
    }

    /// <summary>
    /// Result of EndCaptureWindow: the captured face sample together with the extraction engine
    /// that goes with it.
    /// </summary>
    [DataContract]
    public class FaceSampleEx
    {
        [DataMember]
        public FaceSample FaceSample { get; set; }
        [DataMember]
        public ExtractionEngine ExtractionEngine { get; set; }
    }

    [DataContract]
    public class UserDidNotRespondFault
    {
    }

    [DataContract]
    public class UnknownErrorFault
    {
    }

    [ServiceContract(Namespace = "RalviVik.Desktop.Plugins.SmartConnect")]
    public interface ISmartConnectService
    {
        // Operations
        [OperationContract(AsyncPattern = true)]
        [FaultContract(typeof(UnknownErrorFault))]
        [FaultContract(typeof(UserDidNotRespondFault))]
        IAsyncResult BeginCaptureWindow(bool isClipboardOnly, AsyncCallback callback, Object state);

        FaceSampleEx EndCaptureWindow(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginNotifyConfigurationChanged(System.Guid guid, AsyncCallback callback, Object state);
        void EndNotifyConfigurationChanged(IAsyncResult asyncResult);

        /// <summary>
        /// WrappedRequest lets the configuration and isTest parameters travel together in one
        /// wrapped request body.
        /// </summary>
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginExecuteConfiguration(SmartConnectConfiguration configuration, bool isTest, AsyncCallback callback, Object state);
        ExecutionResultType EndExecuteConfiguration(IAsyncResult asyncResult);

        /// <summary>
        /// Takes an ExchangeType and returns an ExchangeType through the matching End call.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginFindRegionFromPoint(ExchangeType exType, AsyncCallback callback, Object state);
        ExchangeType EndFindRegionFromPoint(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginFindAnchors(ExchangeType exType, AsyncCallback callback, Object state);
        ExchangeType EndFindAnchors(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginClipAndRecognizeRegions(ExchangeType exType, AsyncCallback callback, Object state);
        ExchangeType EndClipAndRecognizeRegions(IAsyncResult asyncResult);

        /// <summary>
        /// Plain .NET event with no OperationContract, so it is not a service operation.
        /// </summary>
        event EventHandler<ConfigurationsChangedEventArgs> ConfigurationsChanged;
    }

    /// <summary>
    /// The two flags are set independently, so both may be true at once.
    /// </summary>
    public class ConfigurationsChangedEventArgs : EventArgs
    {
        public bool ConfigurationCacheChanged { get; private set; }
        public bool RecentlyUsedConfigurationsChanged { get; private set; }

        public ConfigurationsChangedEventArgs(bool cache, bool recently)
        {
            ConfigurationCacheChanged          = cache;
            RecentlyUsedConfigurationsChanged  = recently;
        }
    }
}
