/*
 * Text block settings: horizontal and vertical alignment, orientation, a one-byte WrapText flag,
 * margins given as four doubles or an IMargins, the text with its length, and char styles.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface ITextBlock
	{
		text_align TextAlign { get; set; }
		vert_align VertAlign { get; set; }
		sx_rotation_angle TextOrientation { get; set; }
		bool WrapText { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }

		IMargins GetMargins ( );
		void SetMargins ( double l, double t, double r, double b );
		void SetMargins ( IMargins pMg );

		string Text { get; set; }
		uint TextLength { get; }

		ICharStyle GetCharStyle ( uint ind );
		void SetCharStyle ( ICharStyle pStyle, uint start, uint end );
	}
}
