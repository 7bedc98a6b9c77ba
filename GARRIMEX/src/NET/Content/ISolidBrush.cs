/*
 * Extends IBrush with a single sx_color Color.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface ISolidBrush : IBrush
	{
		sx_color Color { get; set; }
	}

}
