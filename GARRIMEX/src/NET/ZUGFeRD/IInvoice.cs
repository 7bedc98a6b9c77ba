/*
 * Declares the invoice root: a Test flag, create-flag accessors for profile, header and
 * transaction, and Validate, which takes uint options and a status object.
 */
using N = GARRIMEX.NET.ZUGFeRD;
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IInvoice
	{
		bool Test
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		IProfileElement GetProfile([MarshalAs(UnmanagedType.U1)] bool create);
		IHeader GetHeader([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeTransaction GetTransaction([MarshalAs(UnmanagedType.U1)] bool create);
		[return: MarshalAs(UnmanagedType.U1)]
		bool Validate(uint options, IValidationStatus pStat);
	}
}
