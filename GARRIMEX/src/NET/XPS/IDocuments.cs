/*
 * Document collection offering a count, indexed access, adding a document, and moving and removing
 * documents by index.
 */
namespace GARRIMEX.NET.XPS
{
	public interface IDocuments
	{
		uint Count { get; }
		IDocument Item(uint uIndex);
		IDocument Add();									// new empty document
		void Move(uint uFrom, uint uTo);
		void Remove(uint uIndex);
	}
}
