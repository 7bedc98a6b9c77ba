/*
 * Extends the code element with a typed prod_class_code Code, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IProductClassificationCode : ICodeElement
	{
		prod_class_code Code
		{
			get;
			set;
		}
	}
}
