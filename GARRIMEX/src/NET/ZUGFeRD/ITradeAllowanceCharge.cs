/*
 * Declares an allowance or charge, told apart by the Charge flag. It holds a reason_code, a
 * sequence and a percent as plain numbers, a basis amount and quantity, and a reason text. Actual
 * amounts and category taxes are fetched by uint index.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradeAllowanceCharge : IElement
	{
		bool Charge
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		reason_code ReasonCode
		{
			get;
			set;
		}
		INumericElement GetSequence([MarshalAs(UnmanagedType.U1)] bool create);
		INumericElement GetCalculationPercent([MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetBasisAmount([MarshalAs(UnmanagedType.U1)] bool create);
		IMeasuredQuantity GetBasisQuantity([MarshalAs(UnmanagedType.U1)] bool create);


		IAmount GetActualAmount(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetReason([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeTax GetCategoryTax(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
