/*
 * Contract for starting and cancelling acquisition with a scan template, with state reported
 * through AcquisitionStateChanged, and for fetching an index template by configuration name and
 * Guid.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
  public interface IScanControlControlM
  {
    IScanTemplateRepository ScanTemplateRepository { get; }
    void BeginAcquisition(ScanTemplateM template);
    void CancelAcquisiton();
    IndexTemplateM GetRefreshedIndexTemplateM(string configurationName, Guid configurationId);
    event AcquisitionStateChangedEventHandler AcquisitionStateChanged;
  }
}
