/*
 * A folder in a ZIP tree. Subfolders and streams are each walked by passing the previous item to
 * get the next one.
 */
namespace GARRIMEX.NET.ZIP
{
	public interface IFolder
	{
		string Name { get; }

		IFolder GetSubFolder(IFolder pPrev);
		IStream GetStream(IStream pPrev);
	}
}
