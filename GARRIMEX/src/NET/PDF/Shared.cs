/*
 * Declares PDF enums for color spaces, destination display modes, stream filters and font
 * properties. ColorSpace, DestDisplay and FontSynthStyle each reserve 0 for Undefined or None.
 */
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.PDF
{
	public enum ColorSpace
	{
		ColorSpace_Undefined = 0,
		ColorSpace_DeviceRGB = 1,
		ColorSpace_DeviceGray = 2,
		ColorSpace_DeviceCMYK = 3,
		ColorSpace_CalRGB = 4,
		ColorSpace_CalGray = 5,
		ColorSpace_CalCMYK = 6,
		ColorSpace_Lab = 7,
		ColorSpace_ICCBased = 8,
		ColorSpace_Indexed = 9,
		ColorSpace_Separation = 10,
		ColorSpace_DeviceN = 11,
		ColorSpace_Pattern = 12
	}
	public enum DestDisplay
	{
		DestDisplay_Undefined = 0,
		DestDisplay_XYZ = 1,
		DestDisplay_FitP = 2,
		DestDisplay_FitH = 3,
		DestDisplay_FitV = 4,
		DestDisplay_FitR = 5,
		DestDisplay_FitB = 6,
		DestDisplay_FitBH = 7,
		DestDisplay_FitBV = 8
	}
	/// <summary>
	/// Filter_None is 0 while Filter_Undefined is 0xFF, and Filter_Crypt = 0xF0 lies outside the 1
	/// to 9 run. A zeroed Filter therefore means None, not Undefined.
	/// </summary>
	public enum Filter
	{
		Filter_None = 0,
		Filter_ASCIIHex = 1,
		Filter_ASCII85 = 2,
		Filter_LZW = 3,
		Filter_Flate = 4,
		Filter_RLE = 5,
		Filter_CCITT = 6,
		Filter_JBIG2 = 7,
		Filter_JPEG = 8,
		Filter_JPX = 9,
		Filter_Crypt = 0xF0,
		Filter_Undefined = 0xFF
	}
	/// <summary>
	/// Each member is a distinct bit above the low twelve bits. No member is zero, so a default
	/// FontStatus matches none of them.
	/// </summary>
	public enum FontStatus
	{
		FontStatus_Embed = 0x1000,
		FontStatus_NonEmbed = 0x2000,
		FontStatus_WinStd = 0x4000
	}
	/// <summary>
	/// Bold = 1 and Italic = 2 are separate bits, and BoldItalic = 3 equals their OR.
	/// </summary>
	public enum FontSynthStyle
	{
		FontSynthStyleNone = 0,
		FontSynthStyleBold = 1,
		FontSynthStyleItalic = 2,
		FontSynthStyleBoldItalic = 3
	}
	/// <summary>
	/// Members other than Undefined are the distinct powers of two from 1 to 16. FontType3 has the
	/// value 4, so the digit in its name is not its value.
	/// </summary>
	public enum FontType
	{
		FontTypeUndefined = 0,
		FontType1 = 1,
		FontTypeTrueType = 2,
		FontType3 = 4,
		FontType0_Type1 = 8,
		FontType0_TrueType = 16
	}
}
