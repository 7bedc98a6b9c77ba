/*
 * Holds JPEG-related switches for RGB, CMYK and gray, a minimum dimension and a quality as
 * unsigned integers, and a JpegOrFlate flag. Each bool is marshalled as a single byte.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IRasterOptions 
	{
		bool JpegRGB { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		bool JpegCMYK { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		bool JpegGray { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		uint JpegMinDim { get; set; }
		uint JpegQuality { get; set; }
		bool JpegOrFlate { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
	}
}
