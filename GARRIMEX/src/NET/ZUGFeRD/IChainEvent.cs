/*
 * Declares an element exposing occurrence dates by uint index, with a create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IChainEvent : IElement
	{
		IDateTime GetOccurrenceDate(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
