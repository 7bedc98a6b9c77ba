namespace RalviVik.Jobs.Desktop
{
    /// <summary>
    /// The desktop service's job engine, which starts the import folder watchers.
    /// </summary>
    public interface IEngine
    {
    }
}
