/*
 * Combines a markup annotation with a point array to form a polygon. It has border width, style,
 * effect and effect intensity, plus fill color and intent. It also offers a measure per
 * measure_sys_type and a ResetAppearance call.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.PDF
{
	public interface IPolygon : IMarkupAnnot, IPointsArray
	{
		double BorderWidth { get; set; }
		border_style BorderStyle { get; set; }
		border_effect BorderEffect { get; set; }
		double BorderEffectIntensity { get; set; }
		sx_color FillColor { get; set; }
		string Intent { get; set; }
		IMeasure GetMeasure([MarshalAs(UnmanagedType.U1)] bool bCreate, measure_sys_type t);
		void ResetAppearance();
	}
}
