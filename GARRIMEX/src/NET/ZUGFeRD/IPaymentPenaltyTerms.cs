/*
 * Shares the discount terms shape, ending in an actual penalty amount instead: basis date, period,
 * amount, calculation percent, each taking a create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IPaymentPenaltyTerms : IElement
	{
		IDateTime GetBasisDate([MarshalAs(UnmanagedType.U1)] bool create);
		IMeasuredQuantity GetBasisPeriod([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetBasisAmount([MarshalAs(UnmanagedType.U1)] bool create);
		INumericElement GetCalculationPercent([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetActualPenaltyAmount([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
