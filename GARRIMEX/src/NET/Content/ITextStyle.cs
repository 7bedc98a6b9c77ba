/*
 * Character style covering font, size, stretch, rise, letter and word spacing, leading, color,
 * fill and stroke brushes, a stroke pen and direction flags, with Clone, IsEqual and checks for
 * PDF font use and text encodability.
 */
using System.Runtime.InteropServices;
using GARRIMEX;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.Content
{
	public interface ITextStyle
	{
		IFont Font { get; set; }
		double Size { get; set; }
		double LetterStretch { get; set; }
		double Rise { get; set; }
		double LetterSpacing { get; set; }
		double WordSpacing { get; set; }
		double Leading { get; set; }
		sx_color Color { get; set; }
		IBrush Fill { get; set; }
		IBrush Stroke { get; set; }
		IPen StrokePen { get; set; }
		/// <summary>
		/// Both direction flags marshal as one byte in get and set.
		/// </summary>
		bool DirectionRTL { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }
		bool DirectionVertical { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }

		/// <summary>
		/// SetFont takes an IFontStream, an ISequentialStream, or family, size, weight, italic and
		/// stretch, the last form optionally preceded by a color.
		/// </summary>
		void SetFont ( IFontStream pFontStream );
		void SetFont ( ISequentialStream pFontStream );
		void SetFont ( sx_color color, string family, double size, uint weight, [MarshalAs ( UnmanagedType.U1 )] bool italic, uint stretch );
		void SetFont ( string family, double size, uint weight, [MarshalAs ( UnmanagedType.U1 )] bool italic, uint stretch );

		ITextStyle Clone ( );
		[return: MarshalAs ( UnmanagedType.U1 )]
		bool IsEqual ( ITextStyle pOtherStyle );
		[return: MarshalAs ( UnmanagedType.U1 )]
		bool IsPDFFont ( );
		[return: MarshalAs ( UnmanagedType.U1 )]
		bool IsTextEncodable ( string sText );
	}

}
