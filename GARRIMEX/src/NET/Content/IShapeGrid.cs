/*
 * Shape object laid out as columns and rows: actual widths and heights are doubles, preferred ones
 * are uints, and cells, span blocks and borders are reached by uint index or by box_side.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface IShapeGrid : IShapeObject
	{
		uint Columns { get; }
		double GetColWidth ( uint col );
		uint GetColPrefWidth ( uint col );
		void SetColPrefWidth ( uint col, uint w );
		uint Rows { get; }
		double GetRowHeight ( uint row );
		uint GetRowPrefHeight ( uint row );
		void SetRowPrefHeight ( uint row, uint h );
		ITableSpan SpanBlocks { get; }
		void SetGrid ( uint cols, uint rows );
		IGridCell GetCell ( uint col, uint row );
		IBorderLine CreateBorderLine ( IPen pPen, sx_color color );
		IBorderLine GetBorder ( box_side sd );
		void SetBorder ( IBorderLine pBrd, box_side sd );
	}

}
