/*
 * Declares discount terms: a basis date, a basis period as a measured quantity, a basis amount, a
 * percent as a plain number and an actual discount amount, each taking a create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IPaymentDiscountTerms : IElement
	{
		IDateTime GetBasisDate([MarshalAs(UnmanagedType.U1)] bool create);
		IMeasuredQuantity GetBasisPeriod([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetBasisAmount([MarshalAs(UnmanagedType.U1)] bool create);
		INumericElement GetCalculationPercent([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetActualDiscountAmount([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
