/*
 * Manages a document's page collection: indexed access, add, insert at an index, copy from a PDF
 * or XPS page, move, remove and index lookup. Page-label ranges form a chain walked with
 * GetFirstLabelsRange and GetNextLabelsRange, and they can be looked up, set or removed per page.
 * The collection also handles compaction, listing images and fonts, bitmap export over a start and
 * end range, and text markup built from an ITextCompare.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.PDF
{
	public interface IPages
	{
		uint Count { get; }
		IPage Item(uint uIndex);
		IPage Add();
		IPage Insert(uint uTo);
		IPage Copy(GARRIMEX.NET.XPS.IPage pPage, uint uTo, uint uReserved);
		IPage Copy(IPage pPage, uint uTo, uint uReserved);
		void Move(uint uFrom, uint uTo);
		void Remove(uint uIndex);
		uint IndexOf(IPage pPage);
		IBitmapData CopyToBitmap(sx_color_i_rgba back, uint uDPI, uint opt, uint annots, uint start, uint end);
		IPageLabels GetFirstLabelsRange();
		IPageLabels GetNextLabelsRange(IPageLabels pPrevRange);
		IPageLabels GetLabelsRange(IPage pPage);
		IPageLabels SetLabelsRange(IPage pPage);
		void RemoveLabelsRange(IPageLabels pRange);
		[return: MarshalAs(UnmanagedType.U1)] bool IsHeadOfLabelsRange(IPage pPage);
		void Compact(uint compactObjects);
		void SetAutoCompact(uint compactObjects, uint uNumDeployedPages);
		IImages GetImages([MarshalAs(UnmanagedType.U1)] bool bCompositeAlso, [MarshalAs(UnmanagedType.U1)] bool bAnnots);
		IFonts GetFonts([MarshalAs(UnmanagedType.U1)] bool bAnnots);
		uint CreateTextMarkup(ITextCompare pTC, [MarshalAs(UnmanagedType.U1)] bool prim, sx_color_i_rgb side, sx_color_i_rgb diff, annot_type sideann, annot_type diffann);
	}
}
