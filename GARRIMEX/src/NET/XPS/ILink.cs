/*
 * Describes one link on a page. IsLocal tells which fields apply: a local link has a page, a named
 * destination and a target document, and an outward link has a URI. GetRectArea reads the
 * rectangle the link covers.
 */
using System.Runtime.InteropServices;
using System;

namespace GARRIMEX.NET.XPS
{
    public interface ILink : IDisposable
    {
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsLocal();

		uint Page { get; }
		string NamedDest { get; }
		IDocument Target { get; }
		string URI { get; }

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetRectArea(ref System.Drawing.RectangleF box);
	}
}
