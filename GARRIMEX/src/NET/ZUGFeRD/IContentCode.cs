/*
 * Extends the code element with a typed cont_code Code property, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IContentCode : ICodeElement
	{
		cont_code Code
		{
			get;
			set;
		}
	}
}
