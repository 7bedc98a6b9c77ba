/*
 * Describes a 3D annotation that extends IAnnot. It has a start view, an interactive flag, and
 * scene, shared scene and activation options, each fetched with a bCreate flag. A view box is read
 * through a ref RectangleF with a one-byte Boolean result.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace GARRIMEX.NET.PDF
{
	public interface I3DArtwork : IAnnot
	{
		I3DView StartView { get; set;  }
		Boolean Interactive { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }

		I3DScene GetScene([MarshalAs(UnmanagedType.U1)] Boolean bCreate);
		I3DSharedScene GetSharedScene([MarshalAs(UnmanagedType.U1)] Boolean bCreate);
		I3DActOptions GetActOptions([MarshalAs(UnmanagedType.U1)] Boolean bCreate);
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean GetViewBox(ref RectangleF box);
		void SetViewBox(RectangleF box);
	}
}
