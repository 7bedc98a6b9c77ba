/*
 * Extends the device repository with three asynchronous operations: acquiring, cancelling an
 * acquisition and fetching the acquired item. Each operation reports its result through its own
 * completion event.
 */
using RalviVik.Desktop.CaptureService.Contract;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public interface IScanDeviceProvider : IScanDeviceRepository
    {
        event AcquireEventHandler AcquireCompleted;
        void Acquire(DeviceInformation deviceInformation, AcquisitionProperties properties);
        
        event CancelAcquisitionEventHandler CancelAcquisitionCompleted;
        void CancelAcquisition();

        event GetAcquiredItemEventHandler GetAcquiredItemCompleted;
        void GetAcquieredItem();
    }
}
