/*
 * Extends IAnnot with a movie's title, width, height, rotation, file reference and activation
 * mode. Its poster image is read and written with the same bDisplay flag.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IMovie : IAnnot
	{
		string Title { get; set; }
		uint Width { get; set; }
		uint Height { get; set; }
		uint Rotation { get; set; }
		IFileRef FileRef { get; set; }
		IImageObject GetPoster([MarshalAs(UnmanagedType.U1)] bool bDisplay);
		void SetPoster(IImageObject pImgPoster, [MarshalAs(UnmanagedType.U1)] bool bDisplay);
		activate_movie ActivateMode { get; set; }
	}
}
