/*
 * Converts sx_color values to and from System.Drawing.Color, or into another sx_color.
 */
using System.Drawing;

namespace GARRIMEX.NET.Graphics
{
    public interface IColor
    {
	    void AsColor(sx_color src, ref sx_color dst);
	    void FromColor(System.Drawing.Color src, ref sx_color dst);
	    System.Drawing.Color ToColor(sx_color src);
    }
}
