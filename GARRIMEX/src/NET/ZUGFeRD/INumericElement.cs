/*
 * Base numeric element with a double Value, extended by the amount and quantity interfaces.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface INumericElement : IElement
	{
		double Value
		{
			get;
			set;
		}
	}
}
