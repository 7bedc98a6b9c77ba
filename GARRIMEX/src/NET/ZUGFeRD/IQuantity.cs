/*
 * Extends the numeric element with a quantity_unit unit, unlike the measure_unit of measured
 * quantities.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IQuantity : INumericElement
	{
		quantity_unit unit
		{
			get;
			set;
		}
	}
}
