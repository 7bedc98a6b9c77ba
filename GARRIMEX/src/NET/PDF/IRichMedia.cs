/*
 * Extends IAnnot with rich media settings: activation and deactivation cases, animation style, a
 * signed repeat value and a double speed. It also has a starting 3D view and scene, content and
 * presentation fetched with bCreate flags, and ResetAppearance.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.PDF
{
	public interface IRichMedia : IAnnot
	{
		media_act_case Activate { get; set; }
		media_act_case Deactivate { get; set; }
		media_anim AnimationStyle { get; set; }
		int AnimationRepeat { get; set; }
		double AnimationSpeed { get; set; }
		I3DView StartView { get; set; }
		IRichMediaScene StartScene { get; set; }
		IRichMediaContent GetContent([MarshalAs(UnmanagedType.U1)] bool bCreate);
		IRichMediaPresent GetPresentation([MarshalAs(UnmanagedType.U1)] bool bCreate);
		void ResetAppearance();
	}
}
