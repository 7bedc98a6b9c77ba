/*
 * Declares a disposable measure viewport with a title, a bounding box exchanged as a RectangleF,
 * and an IMeasure for each measure_sys_type.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IMeasureViewport : IDisposable
	{
		string Title { get; set; }
		[return: MarshalAs(UnmanagedType.U1)]bool GetBBox(ref System.Drawing.RectangleF rc);
		void SetBBox(System.Drawing.RectangleF rc);
		IMeasure GetMeasure([MarshalAs(UnmanagedType.U1)] bool bCreate, measure_sys_type t);
	}
}
