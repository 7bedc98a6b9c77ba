/*
 * Extends IFileRef so portfolio files also expose an IFileFields collection.
 */
using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IPortfolioFile : IFileRef
	{
		IFileFields Fields { get; }
	}
}
