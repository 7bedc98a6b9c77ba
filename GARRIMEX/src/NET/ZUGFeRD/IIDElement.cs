/*
 * Declares an element holding an ID string with scheme and scheme agency strings.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IIDElement : IElement
	{
		string ID
		{
			get;
			set;
		}
		string schemeID
		{
			get;
			set;
		}
		string schemeAgencyID
		{
			get;
			set;
		}
	}
}
