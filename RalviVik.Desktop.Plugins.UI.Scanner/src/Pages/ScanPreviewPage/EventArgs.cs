/*
 * Event payloads for the scan preview page: a set of loaded index templates, an acquired image
 * paired with its scan template, and an error with an optional document id.
 */
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using System;
using System.Collections.Generic;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
	public class IndexTemplatesLoadedEventArgs : EventArgs
	{
		public IEnumerable<IndexTemplateM> IndexTemplates { get; private set; }

		public IndexTemplatesLoadedEventArgs(IEnumerable<IndexTemplateM> indexTemplates)
		{
			IndexTemplates = indexTemplates;
		}
	}

	public class ItemAcquiredEventArgs : EventArgs
	{
		public AcquiredImage Image { get; private set; }
		public ScanTemplateM Template { get; private set; }

		public ItemAcquiredEventArgs(AcquiredImage image, ScanTemplateM template)
		{
			Image = image;
			Template = template;
		}
	}

	public class ErrorEventArgs : EventArgs
	{
		public Exception Exception { get; private set; }
        public Guid DocumentId { get; private set; }

		public ErrorEventArgs(Exception ex, Guid documentId)
		{
			Exception = ex;
            DocumentId = documentId;
		}

        /// <summary>
        /// Uses Guid.Empty as the document id to mark an error that belongs to no document.
        /// ImageAcquisitionM raises its errors through this overload.
        /// </summary>
        public ErrorEventArgs(Exception ex)
        {
            Exception = ex;
            DocumentId = Guid.Empty;
        }
	}
}
