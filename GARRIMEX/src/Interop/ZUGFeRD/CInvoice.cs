/*
 * Holds a raw native invoice pointer behind the managed IInvoice interface, stored exactly as the
 * constructor receives it.
 */
using X = GARRIMEX.ZUGFeRD;
using N = GARRIMEX.NET.ZUGFeRD;
namespace GARRIMEX.Interop.ZUGFeRD
{
	internal class CInvoice : N.IInvoice
	{
		internal unsafe X.IInvoice* m_pNObj;
		internal unsafe CInvoice(X.IInvoice* pNObj)
		{
			this.m_pNObj = pNObj;
		}
	}
}
