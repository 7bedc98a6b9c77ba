/*
 * Declares a disposable action whose only exposed member is its pdf_action Type.
 */
using System;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IPDFAction : IDisposable
	{
		pdf_action Type { get; }
	}
}
