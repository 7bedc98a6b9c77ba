/*
 * Main WCF contract of the service: listing all and recently used configurations, running a
 * configuration by id or as a whole object, switching runtime mode, capturing a window, and region
 * operations that take and return an ExchangeType. FaultContract attributes list the typed faults
 * each operation may send.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

using RalviVik.Desktop.Plugins.SmartConnect.Contract.Faults;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [ServiceContract(Namespace = "RalviVik.Desktop.Plugins.SmartConnect")]
    public interface ISmartConnectService
    {
        [OperationContract]
        [FaultContract(typeof(CredentialsInvalid))]
        [FaultContract(typeof(SettingsServiceNotAvailable))]
        [FaultContract(typeof(InternalSettingsServiceFault))]
        SmartConnectConfigurationEssentials[] GetConfigurations();

        [OperationContract]
        SmartConnectConfigurationEssentials[] GetRecentlyUsedConfigurations();

        /// <summary>
        /// This operation declares five fault types, so callers handling typed faults should expect
        /// any of them, including a localized error.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InternalSettingsServiceFault))]
        [FaultContract(typeof(UnknownInternalFault))]
        [FaultContract(typeof(LocalizedSmartConnectError))]
        [FaultContract(typeof(CredentialsInvalid))]
        [FaultContract(typeof(SettingsServiceNotAvailable))]
        void ExecuteSmartSearch(Guid configurationId);

        [OperationContract]
        void SetRuntimeMode(RuntimeMode mode);

        [OperationContract]
        RuntimeMode GetRuntimeMode();

        [OperationContract]
        void PrepareFeedbackMail(Guid configurationId);

        /// <summary>
        /// JSON in both directions with parameters wrapped by name, so a web client posts one
        /// object with dialogGuid and culture fields.
        /// </summary>
        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        SmartIndexResult ExecuteSmartIndexJS(String dialogGuid, string culture);

        /// <summary>
        /// OperationTimouts.CaptureWindowTimeout defines a 60-second span named for this call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(UserDidNotRespondFault))]
        [FaultContract(typeof(UnknownErrorFault))]
        FaceSampleEx CaptureWindow(bool isClipboardOnly);
        
        [OperationContract]
        void NotifyConfigurationChanged(Guid configurationId);

        /// <summary>
        /// Having no OperationContract, this event is not a service operation, so remote clients
        /// cannot subscribe to it through the channel.
        /// </summary>
        event EventHandler<ConfigurationsChangedEventArgs> ConfigurationsChanged;

        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        ExecutionResultType ExecuteConfiguration(SmartConnectConfiguration configuration, bool isTest);

        [OperationContract]
        ExchangeType FindRegionFromPoint(ExchangeType exType);

        [OperationContract]
        ExchangeType FindAnchors(ExchangeType exType);

        [OperationContract]
        ExchangeType ClipAndRecognizeRegions(ExchangeType exType);
    }
}
