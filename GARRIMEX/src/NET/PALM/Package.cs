/*
 * Describes a package reporting a text, PDF, MOBI or KF8 format and an enc_type, opened from a
 * stream. It offers title, author, cover, quick search and rich-text loading like the OCF package.
 * It adds GetPDFStream and GetAltStream, which takes a uint option.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.XHTML;

namespace GARRIMEX.NET.PALM
{
	public interface IPackage : IDisposable
	{
		package_format Format { get; }
		enc_type Encryption { get; }
		String Title { get; }
		String Author { get; }

		void OpenStream(ISequentialStream pStream);
		IBitmapData GetCover([MarshalAs(UnmanagedType.U1)] Boolean bRender, uint Dim);
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean QuickSearch(String sText, uint Opt);
		uint LoadDocument(IRichTextDocument pDocument, uint flags);
		ISequentialStream GetPDFStream();
		ISequentialStream GetAltStream(uint opt);
	}

	public enum enc_type
	{
		enc_type_none = 0,
		enc_type_basic = 1,
		enc_type_mobi = 2
	}
	/// <summary>
	/// load_opt_kf8 is the only member and has value 1.
	/// </summary>
	public enum load_opt
	{
		load_opt_kf8 = 1
	}
	public enum package_format
	{
		package_format_unknown = 0,
		package_format_text = 1,
		package_format_pdf = 2,
		package_format_mobi = 3,
		package_format_kf8 = 4
	}
}
