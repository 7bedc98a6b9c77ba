/*
 * Gets text for a document by id from the given OCR process, first having the document cache send
 * the document to that process.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using System;

	using RalviVik.Common.ProcessPool;

	using RalviVik.OCR.Services;

	public class GetTextOfOpenDocumentCommand : ICommand
	{
		private Guid documentId;

		private IOCRProcess process;

		private ZoneSettings[] settings;

		private ResultTextDocument result;

		public GetTextOfOpenDocumentCommand(IOCRProcess process, Guid documentId, ZoneSettings[] settings)
		{
			this.documentId = documentId;
			this.settings = settings;
			this.process = process;
		}

		public ResultTextDocument Result
		{
			get
			{
				return this.result;
			}

			set
			{
				this.result = value;
			}
		}

		public void Execute()
		{
			this.process.ExecutesRequest = true;
			try
			{
				// Placed before the client call and inside the busy window, so the process stays
				// flagged while the document is transferred as well.
				DocumentCache.Get().SendDocumentToProcess(this.documentId, this.process);
				this.result = this.process.Client.GetTextOfOpenDocument(this.documentId, this.settings);
			}
			finally
			{
				this.process.ExecutesRequest = false;
			}
		}
	}
}
