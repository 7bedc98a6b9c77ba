/*
 * Declares saving a value of type T to a path and loading it back.
 */
namespace RalviVik.LogCollector.Serlialization
{
	public interface ISerializationHandler<T>
	{
		void Save(string path,T source);
		T Load(string path);
	}
}
