/*
 * Declares a disposable holder of an Invoice, with Open and Save over sequential streams plus
 * Reset.
 */
using N = GARRIMEX.NET.ZUGFeRD;
using System;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IInvoiceStream : IDisposable
	{
		IInvoice Invoice
		{
			get;
		}
		void Open(ISequentialStream pStream);
		void Save(ISequentialStream pStream);
		void Reset();
	}
}
