/*
 * Extends the ID element with a typed LangCode2 language, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ILanguageID : IIDElement
	{
		LangCode2 Lang
		{
			get;
			set;
		}
	}
}
