/*
 * Recognizes plain text in zones of an input document on a given OCR process and stores the text
 * result, which is available through Result after Execute.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using RalviVik.Common.ProcessPool;

	using RalviVik.OCR.Services;

	public class GetTextCommand : ICommand
	{
		private InputDocument document;

		private IOCRProcess process;

		private ZoneSettings[] settings;

		private ResultTextDocument result;

		public GetTextCommand(IOCRProcess process, InputDocument document, ZoneSettings[] settings)
		{
			this.document = document;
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
				// An exception from the client propagates and leaves Result as it was.
				this.result = this.process.Client.GetText(this.document, this.settings);
			}
			finally
			{
				this.process.ExecutesRequest = false;
			}
		}
	}
}
