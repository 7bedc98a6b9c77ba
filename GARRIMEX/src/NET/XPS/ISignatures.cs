/*
 * Signatures are walked with FirstSignature and then NextSignature. They are found or added by ID,
 * but removed by passing the signature object.
 */
namespace GARRIMEX.NET.XPS
{
	public interface ISignatures
	{
		ISignature FirstSignature();
		ISignature NextSignature(ISignature pPrev);
		ISignature FindSignature(string ID);
		ISignature AddSignature(string ID);
		void RemoveSignature(ISignature pSign);
	}
}
