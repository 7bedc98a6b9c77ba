/*
 * Extends the numeric element with a measure_unit unit, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IMeasuredQuantity : INumericElement
	{
		measure_unit unit
		{
			get;
			set;
		}
	}
}
