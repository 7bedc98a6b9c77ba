/*
 * Common shape members: a shape_type tag, the owning group, offset, scale, angle and description,
 * plus Update, whose bool result is marshaled as one byte.
 */
using System;
using System.Runtime.InteropServices;
using GARRIMEX;
using System.Drawing;

namespace GARRIMEX.NET.Content
{
	public interface IShapeObject
	{
		shape_type Type { get; }
		IRichGroup Group { get; }
		PointF Offset { get; set; }
		SizeF Scale { get; set; }
		double Angle { get; set; }
		string Description { get; set; }
		[return: MarshalAs ( UnmanagedType.U1 )]
		bool Update ( );
	}

}
