/*
 * Base names, without extensions, of the files kept per page in a working directory; callers
 * append .bmp, .jpg, .tif or .xml.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
	internal class ImageFileName
	{
		public static readonly string SourceImageFileName = "sourceImage";
		public static readonly string ThumbnailImageFileName = "thumbnailImage";
		public static readonly string PreviewImageFileName = "previewImage";
		public static readonly string ImageContentFileName = "imageContent";
		public static readonly string EmbeddedImageFileName = "embeddedImage";
	}
}
