/*
 * Holds a raw native validation message pointer behind the managed IValidationMessage interface,
 * stored exactly as the constructor receives it.
 */
using GARRIMEX.NET.ZUGFeRD;
using X=GARRIMEX.ZUGFeRD;
using N=GARRIMEX.NET.ZUGFeRD;
namespace GARRIMEX.Interop.ZUGFeRD
{
	internal class CValidationMessage : IValidationMessage
	{
		internal unsafe X.IValidationMessage* m_pNObj;
		internal unsafe CValidationMessage(X.IValidationMessage* pObj)
		{
			this.m_pNObj = pObj;
		}
	}
}
