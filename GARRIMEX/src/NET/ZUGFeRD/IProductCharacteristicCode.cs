/*
 * Extends the code element with a typed prod_prop_code Code, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IProductCharacteristicCode : ICodeElement
	{
		prod_prop_code Code
		{
			get;
			set;
		}
	}
}
