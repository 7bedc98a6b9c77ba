using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalviVik.Desktop.CaptureService.Contract;

namespace RalviVik.Desktop.CaptureService.Client
{
    /// <summary>
    /// Task-based access to the capture service; acquired images arrive through ImageAvailable while
    /// AcquireAsync runs.
    /// </summary>
    public interface ICaptureServiceFacade
    {
        event EventHandler<AcquiredImage> ImageAvailable;

        event EventHandler<bool> IsScanning;

        Task<List<DeviceInformation>> GetConnectedDevicesAsync();

        Task<DeviceInformation> GetDefaultDeviceAsync();

        Task<DeviceCapabilities> GetCapabilitiesAsync(DeviceInformation device);

        Task AcquireAsync(DeviceInformation device, AcquisitionProperties properties);

        Task CancelAcquisitionAsync();
    }
}
