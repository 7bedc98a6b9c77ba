/*
 * View model contract for scanner selection: the device list, the selected device, whether the
 * selection combobox is enabled, and a change flag. IsScanOperationActive and FrameworkFacade have
 * only setters, so callers can push these values in but cannot read them back through this
 * interface.
 */
using System.Collections.ObjectModel;
using RalviVik.Desktop.CaptureService.Contract;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScannerSelectionControl
{
  public interface IScannerSelectionControlVM
  {
    ObservableCollection<DeviceInformation> AvailableDevices { get; set; }
    DeviceInformation SelectedDevice { get; set; }
    bool IsDeviceSelectionComboboxEnabled { get; set; }
    bool IsCaptureServiceAvailable { get; }
    bool HasChanges { get; set; }
    bool IsScanOperationActive { set; }
    void Display(DeviceInformation device);
    event SelectedScannerChangedEventHandler OnSelectedScannerChanged;
    event DeviceAvailabliltyChangedHandler OnDeviceAvailabliltyChanged;
    IMessageTransmitter FrameworkFacade { set; }
  }
}
