/*
 * Declares a payment means with a payment_means_code Type, indexed information texts, an ID, and
 * debtor and creditor account and institution elements. Every accessor except the information
 * lookup takes only a create flag.
 */
using N = GARRIMEX.NET.ZUGFeRD;
using System;
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IPaymentMeans : IElement
	{
		payment_means_code Type
		{
			get;
			set;
		}
		ITextElement GetInformation(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IIDElement GetID([MarshalAs(UnmanagedType.U1)] bool create);

		IDebtorAccount GetDebtorAccount([MarshalAs(UnmanagedType.U1)] bool create);
		ICreditorAccount GetCreditorAccount([MarshalAs(UnmanagedType.U1)] bool create);
		IDebtorInstitution GetDebtorInstitution([MarshalAs(UnmanagedType.U1)] bool create);
		ICreditorInstitution GetCreditorInstitution([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
