/*
 * Abstracts running delegates on a dispatcher thread.
 */
namespace RalviVik.Isolation
{
    public interface IDispatcher
    {
        object Invoke(System.Delegate method, params object[] args);
        object BeginInvoke(System.Delegate method, params object[] args);
    }
}
