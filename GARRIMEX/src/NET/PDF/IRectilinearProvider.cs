/*
 * Extends IMeasureProvider to test whether a measure_calc entity is formatted and to format a
 * double value for it.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IRectilinearProvider : IMeasureProvider
	{
		[return: MarshalAs(UnmanagedType.U1)]bool IsFormattedEntity(measure_calc ent);
		string GetFormattedEntity(measure_calc ent, double val);
	}
}
