/*
 * Declares a contact with person and department texts and phone, fax and email as communication
 * elements, each accessor taking a create flag.
 */
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ITradeContact : IElement
	{
		ITextElement GetPerson([MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetDepartment([MarshalAs(UnmanagedType.U1)] bool create);
		ICommunication GetPhone([MarshalAs(UnmanagedType.U1)] bool create);
		ICommunication GetFax([MarshalAs(UnmanagedType.U1)] bool create);
		ICommunication GetEmail([MarshalAs(UnmanagedType.U1)] bool create);
	}
}
