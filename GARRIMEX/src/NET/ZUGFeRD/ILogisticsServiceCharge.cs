/*
 * Declares a service charge with uint-indexed descriptions and trade taxes and one applied amount,
 * each accessor taking a create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ILogisticsServiceCharge : IElement
	{
		ITextElement GetDescription(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IAmount GetAppliedAmount([MarshalAs(UnmanagedType.U1)] bool create);
		ITradeTax GetAppliedTradeTax(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
