/*
 * Searches logical objects by name or MCID; both Find calls return nothing, so results come back
 * only through FindNext.
 */
using System;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IObjectFinder : IDisposable
	{
		void FindByName(string name);
		void FindByMCID(uint mcid);
		ILogObject FindNext();
	}
}
