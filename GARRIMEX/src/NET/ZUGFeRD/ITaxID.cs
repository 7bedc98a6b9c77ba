/*
 * Extends the ID element with a tax_code TaxScheme, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITaxID : IIDElement
	{
		tax_code TaxScheme
		{
			get;
			set;
		}
	}
}
