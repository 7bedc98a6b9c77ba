/*
 * Delegates for changes to the selected scanner and to device availability, each with its own args
 * type.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
  public delegate void SelectedScannerChangedEventHandler(object sender, SelectedScannerChangedEventArgs args);
  public delegate void DeviceAvailabliltyChangedHandler(object sender, DeviceAvailabliltyChangedEventArgs args);
}
