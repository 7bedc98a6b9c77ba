/*
 * Contract for reaching scan devices: GetConnectedDevices returns its array directly,
 * GetCapabilities returns nothing, and IsUpAndRunning is read-only.
 */
using RalviVik.Desktop.CaptureService.Contract;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
  public interface IScanDeviceRepository
  {
    event CapabilitiesEventHandler GetCapabilitiesCompleted;
    void GetCapabilities(DeviceInformation deviceInformation);
    event GetConnectedDevicesEventHandler GetConnectedDevicesCompleted;
    DeviceInformation[] GetConnectedDevices(DeviceFamily deviceFamily);
    bool IsUpAndRunning { get; }
  }
}
