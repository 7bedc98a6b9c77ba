/*
 * Recognizes one page of an input document as XML text on a given OCR process using OCR settings,
 * and keeps the result for the caller.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using RalviVik.Common.ProcessPool;

	using RalviVik.OCR.Services;

	public class GetTextXmlCommand : ICommand
	{
		private InputDocument document;

		private IOCRProcess process;

		private OCRSettings settings;

		private int pageNumber;

		private ResultXmlText result;

		/// <summary>
		/// pageNumber is passed through to the client unchanged; this command does no range check.
		/// </summary>
		public GetTextXmlCommand(IOCRProcess process, InputDocument document, int pageNumber, OCRSettings settings)
		{
			this.document = document;
			this.settings = settings;
			this.process = process;
			this.pageNumber = pageNumber;
		}

		public ResultXmlText Result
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
				this.result = this.process.Client.GetTextXml(this.document, this.pageNumber, this.settings);
			}
			finally
			{
				this.process.ExecutesRequest = false;
			}
		}
	}
}
