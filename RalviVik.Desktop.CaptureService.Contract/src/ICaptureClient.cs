/*
 * Event-based client contract: each asynchronous method is paired with a Completed event that
 * reports its outcome, and the delegates declared here fix the event args type of each event.
 */
using RalviVik.Desktop.CaptureService.Contract.Interfaces;

namespace RalviVik.Desktop.CaptureService.Contract
{
    public delegate void AcquireEventHandler(object sender, AcquireEventArgs e);

    public delegate void AcquireCompleteEventHandler(object sender, AcquireCompleteEventArgs e);

    public delegate void CancelAcquisitionEventHandler(object sender, CancelAcquisitionEventArgs e);

    public delegate void GetCapabilitiesEventHandler(object sender, GetCapabilitiesEventArgs e);

    public delegate void GetConnectedDevicesEventHandler(object sender, GetConnectedDevicesEventArgs e);

    public delegate void GetAcquiredItemEventHandler(object sender, GetAcquiredItemEventArgs e);

    public delegate void OnAcquisitionCompletedEventHandler(object sender, OnAcquisitionCompletedEventArgs e);

    public delegate void OnItemAcquiredEventHandler(object sender, OnItemAcquiredEventArgs e);

    /// <summary>
    /// Implementations start the work and return; the outcome, including any error, arrives only
    /// through the paired event, so handlers must be attached before the call.
    /// </summary>
    public interface ICaptureClient
    {
        event AcquireEventHandler AcquireCompleted;
        void Acquire(DeviceInformation deviceInformation, AcquisitionProperties properties);

        event AcquireCompleteEventHandler AcquireCompleteCompleted;
        void AcquireComplete(DeviceInformation deviceInformation, AcquisitionProperties properties);

        event CancelAcquisitionEventHandler CancelAcquisitionCompleted;
        void CancelAcquisition();

        event GetCapabilitiesEventHandler GetCapabilitiesCompleted;
        void GetCapabilities(DeviceInformation deviceInformation);

        event GetConnectedDevicesEventHandler GetConnectedDevicesCompleted;
        void GetConnectedDevices(DeviceFamily deviceFamily);
        /// <summary>
        /// The blocking counterpart of GetConnectedDevices, returning the devices directly instead
        /// of raising an event.
        /// </summary>
        DeviceInformation[] GetConnectedDevicesSync(DeviceFamily deviceFamily);

        event GetAcquiredItemEventHandler GetAcquiredItemCompleted;
        void GetAcquieredItem();
        /// <summary>
        /// Synchronous check of whether the service answers.
        /// </summary>
        bool IsUpAndRunning();
    }
}
