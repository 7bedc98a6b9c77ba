using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
	/// <summary>
	/// This factory creates encoders based on the metadate 
	/// of an image. If the given image has a black white pixel format, a CCITT4 encoder 
	/// will be returned, otherwise a JPEG encoder with an adjusted quality level.
	/// </summary>
	public class EncoderFactory : IEncoderFactory
	{
		#region interface impl.

		public BitmapEncoder Create(BitmapFrame frame)
		{
			// One-bit formats get lossless CCITT group 4 TIFF compression; every other format is
			// written as JPEG.
			bool isBlackWhite = frame.Format == PixelFormats.BlackWhite
					|| frame.Format == PixelFormats.Indexed1;

			if (isBlackWhite)
			{
				return new TiffBitmapEncoder { Compression = TiffCompressOption.Ccitt4 };
			}
			// Only the horizontal resolution decides the quality.
			int qualityValue = GetQualityValueForResolution((int)frame.DpiX);
			return new JpegBitmapEncoder { QualityLevel = qualityValue };
		}

		#endregion

		#region static 

		/// <summary>
		/// Higher resolutions get lower JPEG quality, e.g. 300 dpi gives 40 and 600 dpi gives 20.
		/// The ranges cover every int, so the final return is never reached.
		/// </summary>
		private static int GetQualityValueForResolution(int resolution)
		{
			if (resolution < 175) { return 70; }
			if (resolution >= 175 && resolution < 225) { return 60; }
			if (resolution >= 225 && resolution < 275) { return 50; }
			if (resolution >= 275 && resolution < 350) { return 40; }
			if (resolution >= 350 && resolution < 500) { return 30; }
			if (resolution >= 500) { return 20; }
			return 50;
		}

		#endregion
	}
}
