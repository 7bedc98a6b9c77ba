/*
 * Describes a package whose format is reported as unknown, epub or oebps and which is opened from
 * an ISequentialStream. It exposes title, author, a cover bitmap requested with a render flag and
 * a dimension, a quick text search, and loading into an IRichTextDocument.
 */
using System;
using System.Runtime.InteropServices;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.XHTML;

namespace GARRIMEX.NET.OCF
{
	public interface IPackage : IDisposable
	{
		package_format Format { get; }
		String Title { get; }
		String Author { get; }

		void OpenStream(ISequentialStream pStream);
		IBitmapData GetCover([MarshalAs(UnmanagedType.U1)] Boolean bRender, uint Dim);
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean QuickSearch(String sText, uint Opt);
		uint LoadDocument(IRichTextDocument pDocument, uint flags);
	}

	public enum package_format
	{
		package_format_unknown = 0,
		package_format_epub = 1,
		package_format_oebps = 2
	}
}
