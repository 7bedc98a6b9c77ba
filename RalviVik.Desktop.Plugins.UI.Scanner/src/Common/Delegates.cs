/*
 * Delegates for scan template added, removed and changed events, each with its own args type,
 * unlike the same-named delegates in Controls.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
  public delegate void ScanTemplateAddedEventHandler(object sender, ScanTemplateAddedEventArgs args);
  public delegate void ScanTemplateRemovedEventHandler(object sender, ScanTemplateRemovedEventArgs args);
  public delegate void ScanTemplateChangedEventHandler(object sender, ScanTemplateChangedEventArgs args);
}
