/*
 * A named entry in a ZIP folder, whose contents are exposed as a sequential stream.
 */
namespace GARRIMEX.NET.ZIP
{
	public interface IStream
	{
		string Name { get; }
		ISequentialStream Data { get; }
	}
}
