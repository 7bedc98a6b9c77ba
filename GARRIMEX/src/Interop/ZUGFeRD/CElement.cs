/*
 * Holds a raw native element pointer behind the managed IElement interface, stored exactly as the
 * constructor receives it.
 */
using X = GARRIMEX.ZUGFeRD;
using N = GARRIMEX.NET.ZUGFeRD;
namespace GARRIMEX.Interop.ZUGFeRD
{
	internal class CElement : N.IElement
	{
		internal unsafe X.IElement* m_pNObj;
		internal unsafe CElement(X.IElement* pNObj)
		{
			this.m_pNObj = pNObj;
		}
	}
}
