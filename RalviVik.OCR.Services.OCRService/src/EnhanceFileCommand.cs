/*
 * Runs an image enhancement of one input document on a given OCR process and keeps the returned
 * result for the caller to read once Execute has run.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using System;

	using RalviVik.Common.ProcessPool;

	using RalviVik.OCR.Services;

	public class EnhanceFileCommand : ICommand
	{
		private EnhanceSettings settings;

		private IOCRProcess process;

		private InputDocument document;

		private EnhancementResult result;

		public EnhancementResult Result
		{
			get { return this.result; }
		}

		public EnhanceFileCommand(IOCRProcess process, InputDocument document, EnhanceSettings settings)
		{
			this.document = document;
			this.process = process;
			this.settings = settings;
		}

		public void Execute()
		{
			// Stamped before the busy flag and the call, so the access time is updated even if
			// Enhance throws.
			this.process.LastAccessTime = DateTime.Now;
			this.process.ExecutesRequest = true;
			try
			{
				this.result = this.process.Client.Enhance(this.document, this.settings);
			}
			finally
			{
				this.process.ExecutesRequest = false;
			}
		}
	}
}
