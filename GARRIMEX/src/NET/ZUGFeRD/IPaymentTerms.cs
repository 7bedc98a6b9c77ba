/*
 * Declares payment terms with uint-indexed descriptions and partial payments, a due date, and
 * nested penalty and discount terms, each accessor taking a create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IPaymentTerms : IElement
	{
		ITextElement GetDescription(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IDateTime GetDueDate([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetPartialPayment(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IPaymentPenaltyTerms GetPenaltyTerms([MarshalAs(UnmanagedType.U1)] bool create);
		IPaymentDiscountTerms GetDiscountTerms([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
