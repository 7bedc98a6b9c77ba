/*
 * Represents a whole XPS package. It is opened from a stream or a file and exposes its documents,
 * resources, signatures, annotations, core properties and thumbnail. It is written back with
 * SaveAsStream or SaveAsFile. GetPageIndex turns a document and a page number within it into a
 * single page index for the package. CopyToBitmap takes a start and end page together with a
 * background color and a DPI.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.XPS
{
	/// <summary>
	/// These are the values of the Format property: plain XPS or OpenXPS.
	/// </summary>
	public enum package_format : int
	{
		package_format_xps = 1,
		package_format_oxps = 2,
	}

	public interface IPackage : IBaseDocument
	{
		string FilePath { get; }
		/// <summary>
		/// The marshaling attribute sits on the getter, because only the accessor has a return
		/// value to mark.
		/// </summary>
		bool Modified { [return: MarshalAs(UnmanagedType.U1)] get; }

		package_format Format { get; set; }
		IImage Thumbnail { get; }
		ICoreProperties Properties { get; }
		IDocuments Documents { get; }
		IResources Resources { get; }
		ISignatures Signatures { get; }
		IAnnots Annots { get; }
		void OpenStream(ISequentialStream pStream);
		void OpenFile(string sFilePath);
		ulong SaveAsStream(ISequentialStream pStream);
		void SaveAsFile(string sFilePath);
		uint GetPageIndex(IDocument pDoc, uint pageInDoc);
		IBitmapData CopyToBitmap(sx_color_i_rgba back, uint uDPI, uint opt, uint start, uint end);
		void SetThumbnail(uint maxw, uint maxh);
		void ResetProperties([MarshalAs(UnmanagedType.U1)] bool bClear);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsClear();
	}
}
