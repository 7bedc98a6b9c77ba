/*
 * Describes a provider that lays content out as a table on a sheet. It covers the sheet size and
 * margins, a grid of Cols by Rows cells arranged by a table_collate value, and per-cell fit,
 * alignment, skip flag and decorations. Getters and setters are grouped differently:
 * SetCellAlignment writes fit and both alignments in one call, while GetCellFit, GetCellHAlignment
 * and GetCellVAlignment read them one at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace GARRIMEX.NET.Layout
{
	public interface ITableProvider : IProvider
	{
		uint Cols { get; }
		uint Rows { get; }
		table_collate Collate { get; }

		SizeF GetSheetSize();
		sx_marg GetSheetMargins();
		fit_style GetCellFit(uint col, uint row);
		hor_align GetCellHAlignment(uint col, uint row);
		vert_align GetCellVAlignment(uint col,uint row);
		/// <summary>
		/// MarshalAs U1 marshals this Boolean as a single byte instead of the default four-byte
		/// Win32 BOOL, so native code on the other side must use a one-byte type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean GetCellSkip(uint col, uint row);
		SizeF GetTableSpacing();

		void SetSheet (SizeF sz, sx_marg margins, double hm, double vm);
		void SetTable (uint cols, uint rows, table_collate collate);
		void SetCellAlignment (uint col, uint row, fit_style fit, hor_align ha, vert_align va);
		void SetCellSkip (uint col, uint row, [MarshalAs(UnmanagedType.U1)] Boolean skip);
		/// <summary>
		/// Background and overlay each come in two forms. The Reset form takes two one-byte flags
		/// and returns an IDecoElement. The Set form assigns an IDecoElement supplied by the
		/// caller.
		/// </summary>
		IDecoElement ResetCellBackground(uint col, uint row, [MarshalAs(UnmanagedType.U1)] Boolean bCreate, [MarshalAs(UnmanagedType.U1)] Boolean bClear);
		IDecoElement ResetCellOverlay(uint col, uint row, [MarshalAs(UnmanagedType.U1)] Boolean bCreate, [MarshalAs(UnmanagedType.U1)] Boolean bClear);
		void SetCellBackground(uint col, uint row, IDecoElement pDeco);
		void SetCellOverlay(uint col, uint row, IDecoElement pDeco);
	}
}
