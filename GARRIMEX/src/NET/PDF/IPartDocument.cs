/*
 * Extends IBaseDocument with access to a referenced IDocument and an IDocPart.
 */
using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IPartDocument : IBaseDocument
	{
		IDocument GetRefDoc();
		IDocPart GetPart();
	}
}
