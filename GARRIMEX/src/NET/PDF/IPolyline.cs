/*
 * Combines a markup annotation with a point array to form a polyline. It has start and end line
 * endings, border width and style, fill color, intent, a measure per measure_sys_type and
 * ResetAppearance. Unlike IPolygon, it has no border effect.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.PDF
{
	public interface IPolyline : IMarkupAnnot, IPointsArray
	{
		line_ending StartStyle { get; set; }
		line_ending EndStyle { get; set; }
		double BorderWidth { get; set; }
		border_style BorderStyle { get; set; }
		sx_color FillColor { get; set; }
		string Intent { get; set; }
		IMeasure GetMeasure([MarshalAs(UnmanagedType.U1)] bool bCreate, measure_sys_type t);
		void ResetAppearance();
	}
}
