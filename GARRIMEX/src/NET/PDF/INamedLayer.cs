/*
 * Extends ILayer with a name, an intent, and lock and dynamic-visibility flags. Its Visible flag
 * has only a setter, so callers cannot read it back through this interface.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface INamedLayer : ILayer
	{
		bool Visible { [param: MarshalAs(UnmanagedType.U1)] set; }
		bool Locked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		string Name { get; set; }
		string Intent { get; set; }
		bool DynVisibility { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
	}
}
