using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using RalviVik.Desktop.CaptureService.Contract;

namespace RalviVik.Desktop.CaptureService.Client
{
    /// <summary>
    /// The client's view of the host's ICaptureServiceAsync: the same wire operations, called
    /// synchronously, each as a POST with its body; the facade runs them off the caller's thread.
    /// </summary>
    [ServiceContract(Namespace = "http://schemas.ralvivik.com/CaptureServiceAsync", Name = "ICaptureServiceAsync")]
    public interface ICaptureServiceClient
    {
        [OperationContract(Name = "GetConnectedDevicesAsync")]
        [WebInvoke(UriTemplate = "GetConnectedDevicesAsync")]
        DeviceInformation[] GetConnectedDevices(DeviceFamily family);

        [OperationContract]
        [WebInvoke(UriTemplate = "BeginAcquisition")]
        void BeginAcquisition(BeginAcquisitionRequest request);

        [OperationContract(Name = "GetAcquisitionResultAsync")]
        [WebInvoke(UriTemplate = "GetAcquisitionResultAsync")]
        AcquisitionResult GetAcquisitionResult();

        [OperationContract]
        [WebInvoke(UriTemplate = "CancelAcquisition")]
        void CancelAcquisition();

        [OperationContract(Name = "GetCancelationResultAsync")]
        [WebInvoke(UriTemplate = "GetCancelationResultAsync")]
        CancelationResult GetCancelationResult();

        [OperationContract]
        [WebInvoke(UriTemplate = "InitiateShutDown")]
        void InitiateShutDown();

        [OperationContract]
        [WebInvoke(UriTemplate = "IsUpAndRunning")]
        bool IsUpAndRunning();

        [OperationContract(Name = "GetDeviceCapabilitiesAsync")]
        [WebInvoke(UriTemplate = "GetDeviceCapabilitiesAsync")]
        DeviceCapabilities GetDeviceCapabilities(DeviceInformation device);
    }

    /// <summary>
    /// The wrapped body of BeginAcquisition, written out as one value: the client side of Mono's web
    /// runtime cannot wrap two parameters itself.
    /// </summary>
    [DataContract(Name = "BeginAcquisition", Namespace = "http://schemas.ralvivik.com/CaptureServiceAsync")]
    public class BeginAcquisitionRequest
    {
        [DataMember(Name = "device", Order = 0)]
        public DeviceInformation Device { get; set; }

        [DataMember(Name = "properties", Order = 1)]
        public AcquisitionProperties Properties { get; set; }
    }
}
