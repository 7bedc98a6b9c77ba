/*
 * Asks one OCR process's client to close a set of documents, marking the process as busy only
 * while the call runs.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using System;

	using RalviVik.Common.ProcessPool;

	public class CloseDocumentsCommand : ICommand
	{
		private Guid[] documentIds;

		private IOCRProcess process;

		public CloseDocumentsCommand(IOCRProcess process, Guid[] documentIds)
		{
			this.documentIds = documentIds;
			this.process = process;
		}

		public void Execute()
		{
			try
			{
				this.process.ExecutesRequest = true;
				this.process.Client.CloseDocuments(this.documentIds);
			}
			catch (Exception)
			{
				// nothing to do here
			}
			finally
			{
				// Reset even after a failed call, so the process is not left flagged as busy.
				this.process.ExecutesRequest = false;
			}
		}
	}
}
