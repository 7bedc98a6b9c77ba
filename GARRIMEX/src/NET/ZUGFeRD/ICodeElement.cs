/*
 * Declares an element carrying a code string plus list ID and list version strings.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ICodeElement : IElement
	{
		string CodeID
		{
			get;
			set;
		}
		string listID
		{
			get;
			set;
		}
		string listVersionID
		{
			get;
			set;
		}
	}
}
