/*
 * Index-addressed collection of map frames with Add, Insert before the index uBefore, and Remove.
 */
namespace GARRIMEX.NET.OGC
{
	public interface IMapFrames
	{
		uint Count { get; }
		IMapFrame Item(uint idx);
		IMapFrame Add();
		IMapFrame Insert(uint uBefore);
		void Remove(uint idx);
	}
}
