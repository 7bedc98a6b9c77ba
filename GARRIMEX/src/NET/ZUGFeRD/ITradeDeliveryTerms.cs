/*
 * Declares an element holding one delivery_code Code, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradeDeliveryTerms : IElement
	{
		delivery_code Code
		{
			get;
			set;
		}
	}
}
