/*
 * Extends IMediaClip with the media payload, given as a file reference, a MIME string or a
 * composite image. It also adds a temp-file permission and a base URL picked by the bBE flag.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IMediaData : IMediaClip
	{
		media_permission PermTempFile { get; set; }
		IFileRef GetDataRef();
		void SetDataRef(IFileRef pFileRef);
		string GetDataMIME();
		void SetDataMIME(string MIME);
		ICompositeImage GetData();
		void SetData(ICompositeImage image);
		string GetBaseURL([MarshalAs(UnmanagedType.U1)] bool bBE);
		void SetBaseURL([MarshalAs(UnmanagedType.U1)] bool bBE, string URL);
	}
}
