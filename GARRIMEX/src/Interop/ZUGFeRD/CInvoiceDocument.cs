/*
 * Exposes a native base document as the managed IInvoiceDocument by passing the pointer straight
 * to the CBaseDocument constructor and adding no state of its own.
 */
using GARRIMEX.NET.Graphics;
using X = GARRIMEX.ZUGFeRD;
using N = GARRIMEX.NET.ZUGFeRD;
namespace GARRIMEX.Interop.ZUGFeRD
{
	internal class CInvoiceDocument : CBaseDocument, N.IInvoiceDocument
	{
		internal unsafe CInvoiceDocument(X.IBaseDocument* pDocument) : base(pDocument)
		{
		}
	}
}
