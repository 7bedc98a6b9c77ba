/*
 * Declares image file format codes, starting with Unknown at zero, and interpolation modes
 * numbered 1 to 9.
 */
namespace GARRIMEX.NET.Graphics
{
    public enum ImageFormat : int
    {
        ImageFormat_Unknown     = 0,
    
	    ImageFormat_BMP         = 1,
	    ImageFormat_JPEG        = 2,
	    ImageFormat_PNG         = 3,
	    ImageFormat_TIFF        = 4,
	    ImageFormat_GIF         = 5,
	    ImageFormat_HDPhoto     = 6,
    };

    /// <summary>
    /// No member has the value zero, so a default ImageInterpolation field holds 0, which matches
    /// none of these names.
    /// </summary>
    public enum ImageInterpolation : int
    {
	    ImageInterpolation_neighbor	= 1,
	    ImageInterpolation_linear	= 2,
	    ImageInterpolation_bilinear	= 3,
	    ImageInterpolation_bicubic	= 4,
	    ImageInterpolation_blackman	= 5,
	    ImageInterpolation_catmul_rom	= 6,
	    ImageInterpolation_lanzcos	= 7,
	    ImageInterpolation_gauss	= 8,
	    ImageInterpolation_spline	= 9
    };
}
