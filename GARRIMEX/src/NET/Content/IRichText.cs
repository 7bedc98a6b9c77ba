/*
 * Extends IRichObject with editable text: per-character styles, insertion and removal by uint
 * index, layout regions, auto-text and per-character extra spacing.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IRichText : IRichObject
	{
		uint Length { get; }
		string Text { get; }
		ITextStyle GetDefaultStyle ( );
		ITextStyle GetCharStyle ( uint uIndex );
		/// <summary>
		/// Start and Count are unsigned, so a range can never be negative.
		/// </summary>
		void SetCharStyle ( uint Start, uint Count, ITextStyle pStyle );
		void InsertChars ( uint uIndex, string sText, ITextStyle pStyle );
		void InsertLineBreak ( uint uIndex );
		void RemoveChars ( uint Start, uint Count );
		ITextRegion GetTextRegion ( sx_matrix m );
		ITextRegion GetTextRegion ( );
		IAutoTextPattern GetAutoTextPattern ( );
		/// <summary>
		/// U1 marshals the bool result as a single byte across the unmanaged boundary.
		/// </summary>
		[return: MarshalAs ( UnmanagedType.U1 )]
		bool UpdateAutoText ( IAutoText pAutoText, uint uPage );
		[return: MarshalAs ( UnmanagedType.U1 )]
		bool Relayout ( double width, uint layout, text_alignment ta );
		double GetCharExtraSpacing ( uint uIndex );
		void SetCharExtraSpacing ( uint uIndex, double sp );
	}

}
