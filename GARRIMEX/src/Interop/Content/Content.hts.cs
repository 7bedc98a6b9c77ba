/*
 * Keeps a pointer to a native GARRIMEX.Content.ISegment behind the managed ISegment interface and
 * never frees it.
 */
using GARRIMEX.NET.Content;

namespace GARRIMEX.Interop.Content
{
internal class CSegment: ISegment
{
	internal unsafe GARRIMEX.Content.ISegment* m_pNObj;

	unsafe internal CSegment(GARRIMEX.Content.ISegment* pSegment)
	{
		m_pNObj = pSegment;
	}
} // CSegment
} // GARRIMEX.Interop.Content
