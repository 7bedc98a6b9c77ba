/*
 * Abstracts starting work on the thread pool and returning its task.
 */
using System;
using System.Threading.Tasks;

namespace RalviVik.Isolation.Tasks
{
    public interface ITaskFactory
    {
        Task<T> Run<T>(Func<T> func);
        Task Run(Action action);
    }
}
