/*
 * Gets words for a document held in the document cache by id, having the cache send it to the
 * given process before asking that process's client.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using System;

	using RalviVik.Common.ProcessPool;

	using RalviVik.OCR.Services;

	public class GetWordsOfOpenDocumentCommand : ICommand
	{
		private ZoneSettings[] settings;

		private IOCRProcess process;

		private Guid documentId;

		private ResultWordsDocument result;

		public GetWordsOfOpenDocumentCommand(IOCRProcess process, Guid documentId, ZoneSettings[] settings)
		{
			this.documentId = documentId;
			this.process = process;
			this.settings = settings;
		}

		public ResultWordsDocument Result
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
				DocumentCache.Get().SendDocumentToProcess(this.documentId, this.process);
				// Only the id and the zone settings go to the client here; the document content
				// reached the process in the previous step.
				this.result = this.process.Client.GetWordsOfOpenDocument(this.documentId, this.settings);
			}
			finally
			{
				this.process.ExecutesRequest = false;
			}
		}
	}
}
