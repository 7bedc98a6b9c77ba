/*
 * Extends IRichObject with a path, a pen, and separate stroke and fill brushes.
 */
using GARRIMEX;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.Content
{
	public interface IRichVector : IRichObject
	{
		IPath Path { get; set; }
		IPen Pen { get; set; }
		IBrush StrokeBrush { get; set; }
		IBrush FillBrush { get; set; }

	}

}
