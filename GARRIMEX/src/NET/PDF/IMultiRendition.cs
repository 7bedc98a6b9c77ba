/*
 * Extends IMediaRendition with a set of child renditions that can be stepped through, added and
 * removed.
 */
using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IMultiRendition : IMediaRendition
	{
		IMediaRendition GetNextRendition(IMediaRendition pRend);
		ISingleRendition AddRendition();
		void RemoveRendition(IMediaRendition pRend);
	}
}
