/*
 * Reads barcodes from one page of an input document on a given OCR process and stores the XML
 * result for the caller after Execute runs. ExecutesRequest is true only while the client call is
 * in progress.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using RalviVik.Common.ProcessPool;

	using RalviVik.OCR.Services;

	using RalviVik.Settings.Barcode;

	public class GetBarcodeXmlCommand : ICommand
	{
		private InputDocument document;

		private BarcodeSettings barcodeSettings;

		private int pageNumber;

		private IOCRProcess process;

		private ResultXmlText result;

		public GetBarcodeXmlCommand(IOCRProcess process, InputDocument document, int pageNumber, BarcodeSettings barcodeSettings)
		{
			this.document = document;
			this.barcodeSettings = barcodeSettings;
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
				// If the call throws, Result keeps its previous value and the exception propagates
				// to the caller.
				this.result = this.process.Client.GetBarcodeXml(this.document, this.pageNumber, this.barcodeSettings);
			}
			finally
			{
				this.process.ExecutesRequest = false;
			}
		}
	}
}
