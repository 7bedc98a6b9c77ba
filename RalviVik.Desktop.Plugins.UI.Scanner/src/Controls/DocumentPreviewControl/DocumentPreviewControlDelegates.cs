/*
 * Handler signatures for events raised by the document preview view model. Most take the
 * DocumentPreviewControlVM itself as sender, so a handler can act on the preview that raised the
 * event without casting. Only the rotation handler takes a plain object sender.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;
using System.Windows.Controls;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.PreviewSectionControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using ProgressBar = System.Windows.Controls.ProgressBar;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl
{
	public delegate void UploadEventHandler(DocumentPreviewControlVM sender, UploadEventArgs e);
	public delegate void DeletePageEventHandler(DocumentPreviewControlVM sender, DeletionEventArgs args);
	public delegate void DocumentPreviewEventHandler(DocumentPreviewControlVM sender);
	public delegate void RotatePageEventHandler(object sender, RotateEventArgs args);
	/// <summary>
	/// Inside this namespace, this declaration takes precedence over the same-named delegate in the
	/// imported ScanPreviewPage namespace.
	/// </summary>
	public delegate void ErrorEventHandler(DocumentPreviewControlVM sender, ErrorEventArgs e);
    public delegate void SplitDocumentEventHandler(DocumentPreviewControlVM sender, SplitDocumentEventArgs e);
}
