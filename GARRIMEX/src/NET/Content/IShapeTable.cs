/*
 * Table shape over a column-by-row grid: cells, columns and rows are fetched by uint index, new
 * columns and rows go before an index with a signed size and a style source, and margins, back
 * color and char style can be set for every cell at once.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeTable : IShapeObject
	{
		uint Columns { get; }
		uint Rows { get; }
		ITableSpan SpanBlocks { get; }
		void SetGrid ( uint cols, uint rows );

		ITableCell GetCell ( uint col, uint row );

		/// <summary>
		/// The active cell is one uint, not a column and row pair.
		/// </summary>
		uint GetActCell ( );
		void SetActCell ( uint ind );

		ITableCol GetColumn ( uint ind );
		ITableCol InsertColumn ( uint before, int w, ITableCol pStyle );
		void RemoveColumn ( uint ind );

		ITableRow GetRow ( uint ind );
		ITableRow InsertRow ( uint before, int h, ITableRow pStyle );
		void RemoveRow ( uint ind );

		IBorderLine CreateBorderLine ( IPen pPen, sx_color color );
		IBorderLine GetBorder ( box_side sd );
		void SetBorder ( IBorderLine pBrd, box_side sd );

		void SetCellsMargins ( IMargins pMg );
		void SetCellsBackColor ( sx_color color );
		void SetCellsCharStyle ( ICharStyle pStyle );
	}

}
