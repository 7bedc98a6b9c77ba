/*
 * Maps names to IDest destinations, with get, add and remove by name. Names are listed by index,
 * by a bStart-driven cursor or per page.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface INamedDests
	{
		uint Count { get; }
		string GetName(uint uIndex);
		string GetNextName(uint page, [MarshalAs(UnmanagedType.U1)] bool bStart);
		string GetNextName([MarshalAs(UnmanagedType.U1)] bool bStart);
		IDest Get(string sName);
		IDest Add(string sName);
		void Remove(string sName);
		string FindAtPage(IPage pPage, string sPrev);
	}
}
