/*
 * Declares a period with start, end and complete date accessors, each returning an IDateTime
 * element.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITimePeriod : IElement
	{
		IDateTime GetStartDate([MarshalAs(UnmanagedType.U1)] bool create);
		IDateTime GetEndDate([MarshalAs(UnmanagedType.U1)] bool create);
		IDateTime GetCompleteDate([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
