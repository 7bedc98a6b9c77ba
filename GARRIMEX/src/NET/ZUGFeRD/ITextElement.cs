/*
 * Declares an element holding a single readable, writable Text string.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITextElement : IElement
	{
		string Text
		{
			get;
			set;
		}
	}
}
