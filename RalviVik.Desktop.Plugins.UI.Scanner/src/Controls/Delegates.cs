/*
 * Event delegates for the scan template control. Deleted, changed and default-added events share
 * ScanTemplateEventArgs, while reset and saved pass plain EventArgs with no template. Added and
 * changed reuse names from the Common namespace.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
  public delegate void ScanTemplateAddedEventHandler(object sender, ScanTemplateAddedEventArgs args);
  public delegate void ScanTemplateDeletedEventHandler(object sender, ScanTemplateEventArgs args);
  public delegate void ScanTemplateChangedEventHandler(object sender, ScanTemplateEventArgs args);
  public delegate void ScanTemplateResetEventHandler(object sender, System.EventArgs args);
  public delegate void ScanTemplateSavedEventHandler(object sender, System.EventArgs args);
  public delegate void DefaultScanTemplateAddedEventHandler(object sender, ScanTemplateEventArgs args);
}
