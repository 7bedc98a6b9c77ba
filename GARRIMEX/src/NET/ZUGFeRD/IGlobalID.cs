/*
 * Extends the ID element with a readable, writable unsigned ICD number.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IGlobalID : IIDElement
	{
		uint ICD
		{
			get;
			set;
		}
	}
}
