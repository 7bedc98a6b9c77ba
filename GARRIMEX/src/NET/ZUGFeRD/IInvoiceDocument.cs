/*
 * Extends IBaseDocument with an Invoice, four metadata strings and uint Options. OpenStream and
 * OpenFile return a zf_status, while the CreateFrom methods take a PDF or a base document, in two
 * cases with an invoice stream. AddPageFromImage takes a bitmap with double width and height.
 * SaveAsStream and SaveAsFile write the result out.
 */
using N = GARRIMEX.NET.ZUGFeRD;
using GARRIMEX.NET.Graphics;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IInvoiceDocument : IBaseDocument
	{
		IInvoice Invoice
		{
			get;
		}
		string Title
		{
			get;
			set;
		}
		string Subject
		{
			get;
			set;
		}
		string Author
		{
			get;
			set;
		}
		string Creator
		{
			get;
			set;
		}
		uint Options
		{
			get;
			set;
		}
		zf_status OpenStream(ISequentialStream pStream);
		zf_status OpenFile(string sFilePath);
		void CreateFromPDF(ISequentialStream pStream);
		void CreateFromPDFInvoice(ISequentialStream pPDF, ISequentialStream pInvoice);
		void CreateFromDocument(IBaseDocument pDoc, ISequentialStream pInvoice);
		void AddPageFromImage(IBitmapData pImage, double width, double height);
		void SaveAsStream(ISequentialStream pStream);
		void SaveAsFile(string sFilePath);
	}
}
