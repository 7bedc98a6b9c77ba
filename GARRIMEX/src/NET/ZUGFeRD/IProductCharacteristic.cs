/*
 * Declares a characteristic with a type code, uint-indexed descriptions, a measure and a text
 * value. GetType(bool) overloads object.GetType() rather than replacing it.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IProductCharacteristic : IElement
	{
		IProductCharacteristicCode GetType([MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetDescription(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		IMeasuredQuantity GetMeasure([MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetValue([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
