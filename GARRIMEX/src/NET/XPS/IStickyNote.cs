/*
 * An annotation whose content is XAML text. It has the same popup area and open-state calls as the
 * ink note.
 */
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XPS
{
    public interface IStickyNote : IAnnot
    {
		string XAMLData { get; set; }

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetPopupArea(ref System.Drawing.RectangleF box);
		void SetPopupArea(System.Drawing.RectangleF box);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsPopup();
		void OpenPopup([MarshalAs(UnmanagedType.U1)] bool bOpen);
	}
}
