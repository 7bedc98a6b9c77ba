/*
 * WCF service contract for the capture service, listing each operation in blocking form and, for
 * most, as an AsyncPattern Begin/End pair. WCF maps each pair onto the same operation as its
 * blocking twin, so clients can call either way over the same endpoint. InitiateShutDown and
 * IsUpAndRunning have no async pair.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using RalviVik.Desktop.CaptureService.Contract.AsyncOperations;

namespace RalviVik.Desktop.CaptureService.Contract.Interfaces
{
    [ServiceContract(Namespace = "http://schemas.ralvivik.com/CaptureService")]
    public interface ICaptureService
    {
        [OperationContract]
        DeviceInformation[] GetConnectedDevices(DeviceFamily family);

        // need to wrap the data into a request because
        // otherwise we get a EmptyBodyNotSupportedException

        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [OperationContract]
        AcquisitionResult AcquireComplete(DeviceInformation device, AcquisitionProperties properties);

        /// <summary>
        /// Starts an acquisition without returning data, unlike AcquireComplete, which returns the
        /// whole AcquisitionResult in one reply.
        /// </summary>
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [OperationContract]
        void Acquire(DeviceInformation device, AcquisitionProperties properties);

        /// <summary>
        /// Returns one item per call; the IsFinished flag on the item marks the end of a sequence.
        /// </summary>
        [OperationContract]
        AcquiredItem GetAcquiredItem();

        [OperationContract]
        Status CancelAcquisition();

        [OperationContract]
        DeviceCapabilities GetDeviceCapabilities(DeviceInformation device);

        [OperationContract]
        void InitiateShutDown();

        [OperationContract]
        bool IsUpAndRunning();

        #region asnyc operations, this allows us to call these services with svcutil

        /// <summary>
        /// AsyncPattern lets WCF treat this and EndGetConnectedDevices as one asynchronous
        /// operation; the End method carries no OperationContract attribute of its own.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetConnectedDevices(DeviceFamily family, AsyncCallback callback, object state);

        /// <summary>
        /// Takes the IAsyncResult returned by the Begin call and yields its result or throws its
        /// fault.
        /// </summary>
        DeviceInformation[] EndGetConnectedDevices(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAcquire(DeviceInformation deviceInformation, AcquisitionProperties properties, AsyncCallback callback, object state);

        void EndAcquire(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAcquireComplete(DeviceInformation deviceInformation, AcquisitionProperties properties, AsyncCallback callback, object state);

        AcquisitionResult EndAcquireComplete(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetDeviceCapabilities(DeviceInformation deviceInformation, AsyncCallback callback, object state);
        DeviceCapabilities EndGetDeviceCapabilities(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAcquiredItem(AsyncCallback callback, object state);
        AcquiredItem EndGetAcquiredItem(IAsyncResult asyncResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginCancelAcquisition(AsyncCallback callback, object state);
        Status EndCancelAcquisition(IAsyncResult asyncResult);

        #endregion

    }
}
