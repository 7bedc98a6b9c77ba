/*
 * Contact with person and department strings and telephone, fax and email getters, each returning
 * an ICommCont and taking a one-byte bool c.
 */
using System.Runtime.InteropServices;
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface IContact
	{
		string Person { get; set; }
		string Department { get; set; }
		ICommCont GetTelephone ( [MarshalAs ( UnmanagedType.U1 )] bool c );
		ICommCont GetFax ( [MarshalAs ( UnmanagedType.U1 )] bool c );
		ICommCont GetEmail ( [MarshalAs ( UnmanagedType.U1 )] bool c );
	}

}
