/*
 * Holds a native IDocEvent pointer in a managed IDocEvent object; the constructor only stores it.
 */
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.Common.Utils;

namespace GARRIMEX.Interop
{
	internal class CDocEvent : GARRIMEX.NET.IDocEvent
	{
		internal unsafe IDocEvent* m_pNObj;

		internal unsafe CDocEvent( IDocEvent* pNObj )
		{
			m_pNObj = pNObj;
		}
	}
}
