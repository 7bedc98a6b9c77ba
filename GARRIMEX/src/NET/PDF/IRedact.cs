/*
 * Extends a markup annotation with redaction settings: a region, and back, border, redact and text
 * colors through get and set methods. It also holds a composite-image overlay, text overlay
 * options for content, repetition, font, size and alignment, and ResetAppearance.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.PDF
{
	public interface IRedact : IMarkupAnnot
	{
		IRegion Region { get; }
		void SetRegion(IRegion pReg);
		sx_color GetBackColor();
		void SetBackColor(sx_color c);
		sx_color GetBorderColor();
		void SetBorderColor(sx_color c);
		sx_color GetRedactColor();
		void SetRedactColor(sx_color c);
		ICompositeImage GetOverlay();
		void SetOverlay(ICompositeImage pImage);
		string TextOverlay { get; set; }
		bool TextRepeat { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		IFont TextFont { get; set; }
		uint TextSize { get; set; }
		text_alignment TextAlignment  { get; set; }
		sx_color GetTextColor();
		void SetTextColor(sx_color c);
		void ResetAppearance();
	}
}
