using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;

namespace RalviVik.Desktop.CaptureService.Contract.Interfaces
{
    /// <summary>
    /// The contract namespace is part of the message identity on the wire, so changing it breaks
    /// clients built against the old value even when operation names stay the same.
    /// </summary>
    [ServiceContract(Namespace = "http://schemas.ralvivik.com/CaptureServiceAsync")]
    public interface ICaptureServiceAsync
    {
        /// <summary>
        /// For a given Interface returns the list of the devices connected to the service.
        /// </summary>
        [OperationContract]
        Task<DeviceInformation[]> GetConnectedDevicesAsync(DeviceFamily family);

        /// <summary>
        /// Start the Acquisition of the specified device with the specified properties.
        /// Can be called only when the Service is in Idle state.
        /// If the service is not idle returns ServiceBusy.
        /// If possible to start immediately to do the job return StartingNow.
        /// Call the GetResultAcquisitionResult method to get the result of the operation.
        /// If the client call this method while already waiting for the result, a second result  is discarded and processed a new request.
        /// </summary>
        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        void BeginAcquisition(DeviceInformation device, AcquisitionProperties properties);

        /// <summary>
        /// Wait until the Acquisition started with the BeginAcquisition method ends,
        /// or one of  the following conditions happens:
        /// the pages acquired is equal or greater than MaxPages,
        /// the total size acquired is greater than MaxTotalSize.
        /// If TimeoutMs is different than zero wait until the Acquisition ends within the timeout
        /// time in ms if not return with an error.
        /// </summary>
        [OperationContract]
        Task<AcquisitionResult> GetAcquisitionResultAsync();


        /// <summary>
        /// Cancels the current Acquisition operation in place.
        /// </summary>
        [OperationContract]
        void CancelAcquisition();


        /// <summary>
        /// Get the cancelation result.
        /// </summary>
        [OperationContract]
        Task<CancelationResult> GetCancelationResultAsync();

        /// <summary>
        /// Shuts down the CaptureService.
        /// </summary>
        [OperationContract]
        void InitiateShutDown();

        /// <summary>
        /// Allow the client to check if the service is actually up and running
        /// or not (not loaded yet, busy, shutting down, no internet connection...)
        /// </summary>
        [OperationContract]
        bool IsUpAndRunning();

        /// <summary>
        /// Returns the capabilities of a Device
        /// </summary>
        [OperationContract]
        Task<DeviceCapabilities> GetDeviceCapabilitiesAsync(DeviceInformation device);
    }
}
