/*
 * Declares an element holding one zf_profile value, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IProfileElement : IElement
	{
		zf_profile Profile
		{
			get;
			set;
		}
	}
}
