/*
 * Table column: an actual double Width, a signed preferred width, cells by uint index, its left
 * border, and setters applying margins, back color or char style to its cells.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface ITableCol
	{
		double Width { get; }

		int GetPreferredWidth ( );
		void SetPreferredWidth ( int w );

		uint Cells { get; }
		ITableCell GetCell ( uint ind );

		IBorderLine GetLeftBorder ( );
		void SetLeftBorder ( IBorderLine pBrd );

		void SetCellsMargins ( IMargins pMg );
		void SetCellsBackColor ( sx_color color );
		void SetCellsCharStyle ( ICharStyle pStyle );
	}

}
