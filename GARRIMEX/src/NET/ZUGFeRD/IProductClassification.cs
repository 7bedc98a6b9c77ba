/*
 * Declares a classification with a code accessor and names fetched by uint index.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IProductClassification : IElement
	{
		IProductClassificationCode GetCode([MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetName(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
