using System;

namespace RalviVik.Desktop
{
    /// <summary>
    /// Runs a delegate on the host's UI thread and returns its result.
    /// </summary>
    public interface IDispatcher
    {
        object Invoke(Delegate method, params object[] args);

        object BeginInvoke(Delegate method, params object[] args);
    }
}
