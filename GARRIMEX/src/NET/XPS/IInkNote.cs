/*
 * Adds ink content to an annotation. The raw ink data is read or replaced as a sequential stream,
 * InkImage exposes an image of the ink, and a popup area can be read, set, tested and opened or
 * closed.
 */
using System.Runtime.InteropServices;
using GARRIMEX.NET;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.XPS
{
    public interface IInkNote : IAnnot
    {
		/// <summary>
		/// The bool is marshaled as a single byte across the native boundary. The same applies to
		/// every U1 attribute in these files.
		/// </summary>
		void Reset([MarshalAs(UnmanagedType.U1)] bool bClear);
		ISequentialStream InkData { get; set; }
		IInkImage InkImage { get; }

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetPopupArea(ref System.Drawing.RectangleF box);
		void SetPopupArea(System.Drawing.RectangleF box);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsPopup();
		void OpenPopup([MarshalAs(UnmanagedType.U1)] bool bOpen);
	}
}
