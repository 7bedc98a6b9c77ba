/*
 * Mirrors ITableCol for rows, with Height, a preferred height and a top border in place of width
 * and left border.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface ITableRow
	{
		double Height { get; }

		int GetPreferredHeight ( );
		void SetPreferredHeight ( int h );

		uint Cells { get; }
		ITableCell GetCell ( uint ind );

		IBorderLine GetTopBorder ( );
		void SetTopBorder ( IBorderLine pBrd );

		void SetCellsMargins ( IMargins pMg );
		void SetCellsBackColor ( sx_color color );
		void SetCellsCharStyle ( ICharStyle pStyle );
	}

}
