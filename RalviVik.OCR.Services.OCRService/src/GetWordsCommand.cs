/*
 * Recognizes words in zones of an input document on a given OCR process and keeps the words
 * result, which is available through Result once Execute returns.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using RalviVik.Common.ProcessPool;

	using RalviVik.OCR.Services;

	public class GetWordsCommand : ICommand
	{
		private ZoneSettings[] settings;

		private IOCRProcess process;

		private InputDocument document;

		private ResultWordsDocument result;

		public GetWordsCommand(IOCRProcess process, InputDocument document, ZoneSettings[] settings)
		{
			this.document = document;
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

		/// <summary>
		/// Unlike GetLinesCommand, this does not update LastAccessTime before the call.
		/// </summary>
		public void Execute()
		{
			this.process.ExecutesRequest = true;
			try
			{
				this.result = this.process.Client.GetWords(this.document, this.settings);
			}
			finally
			{
				this.process.ExecutesRequest = false;
			}
		}
	}
}
