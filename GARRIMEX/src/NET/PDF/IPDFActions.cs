/*
 * Holds an indexed, disposable action list in which Insert creates an action of a given type
 * before another action.
 */
using System;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IPDFActions : IDisposable
	{
		uint Count { get; }
		IPDFAction Item(uint uIndex);
		IPDFAction Insert(pdf_action act, IPDFAction pBeforeAction);
		void Remove(IPDFAction pAction);
	}
}
