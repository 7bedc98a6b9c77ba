/*
 * Wraps a native Layout page pointer so that the .NET IPage interface can reach the native page.
 * The pointer is stored in m_pNObj as given, with no null check.
 */
using System.Runtime.ExceptionServices;
using GARRIMEX;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.XPS;
using GARRIMEX.NET.OOXML;
using GARRIMEX.Interop.PDF;
using GARRIMEX.Interop.Layout;
using GARRIMEX.Interop.XPS;
using GARRIMEX.Interop.OOXML;
using GARRIMEX.Interop.NAV;
using GARRIMEX.Interop.Media;
using GARRIMEX.Interop.XFA;
using GARRIMEX.Interop.JS;

#pragma warning disable 1591

namespace GARRIMEX.Interop.Layout{
	unsafe class CPage:GARRIMEX.NET.Layout.IPage{
		internal GARRIMEX.Layout.IPage *m_pNObj;
		internal CPage(GARRIMEX.Layout.IPage *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
}
