/*
 * Runs text recognition and barcode reading on one page of an input document in a single client
 * call on the given OCR process, keeping the combined XML result.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using RalviVik.Common.ProcessPool;

	using RalviVik.OCR.Services;

	using RalviVik.Settings.Barcode;

	public class GetTextAndBarcodeXmlCommand : ICommand
	{
		private InputDocument document;

		private BarcodeSettings barcodeSettings;

		private int pageNumber;

		private IOCRProcess process;

		private OCRSettings ocrSettings;

		private ResultXmlText result;

		public GetTextAndBarcodeXmlCommand(IOCRProcess process, InputDocument document, int pageNumber, OCRSettings ocrSettings, BarcodeSettings barcodeSettings)
		{
			this.document = document;
			this.barcodeSettings = barcodeSettings;
			this.ocrSettings = ocrSettings;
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
			// Marks the process busy for the call; the finally block clears the flag whether or
			// not the call throws.
			this.process.ExecutesRequest = true;
			try
			{
				this.result = this.process.Client.GetTextAndBarcodeXml(this.document, this.pageNumber, this.ocrSettings, this.barcodeSettings);
			}
			finally
			{
				this.process.ExecutesRequest = false;
			}
		}
	}
}
