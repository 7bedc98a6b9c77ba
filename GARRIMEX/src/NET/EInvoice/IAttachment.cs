/*
 * Attachment with MIME code, file name, an encoded data string, and stream-based GetData and
 * SetData; GetData returns a one-byte bool.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface IAttachment
	{
		string MimeCode { get; set; }
		string FileName { get; set; }
		string EncData { get; set; }
		[return: MarshalAs ( UnmanagedType.U1 )]
		bool GetData ( ISequentialStream pStream );
		void SetData ( ISequentialStream pStream );
	}

}
