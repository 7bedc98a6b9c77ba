/*
 * Holds a native invoice stream pointer behind IInvoiceStream. Dispose() and __Finalize both end
 * in Release, and Dispose() then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using X = GARRIMEX.ZUGFeRD;
using N = GARRIMEX.NET.ZUGFeRD;
namespace GARRIMEX.Interop.ZUGFeRD
{
	internal partial class CInvoiceStream : N.IInvoiceStream
	{
		internal unsafe X.IInvoiceStream* m_pNObj;
		private void __Finalize()
		{
			Release();
		}
		internal unsafe CInvoiceStream(X.IInvoiceStream* pNObj)
		{
			this.m_pNObj = pNObj;
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Both branches call Release, so the flag changes nothing here.
			if (A_0)
			{
				Release();
			}
			else
			{
				Release();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
