/*
 * Runs line recognition over zones of an input document on a given OCR process and keeps the lines
 * result for reading after Execute.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using System;

	using RalviVik.Common.ProcessPool;

	using RalviVik.OCR.Services;

	public class GetLinesCommand : ICommand
	{
		private ZoneSettings[] settings;

		private IOCRProcess process;

		private InputDocument document;

		private ResultLinesDocument result;

		public GetLinesCommand(IOCRProcess process, InputDocument document, ZoneSettings[] settings)
		{
			this.document = document;
			this.process = process;
			this.settings = settings;
		}

		public ResultLinesDocument Result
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
			// Updated before the busy flag and the call, so it reflects this request even when
			// GetLines fails.
			this.process.LastAccessTime = DateTime.Now;
			this.process.ExecutesRequest = true;
			try
			{
				this.result = this.process.Client.GetLines(this.document, this.settings);
			}
			finally
			{
				this.process.ExecutesRequest = false;
			}
		}
	}
}
