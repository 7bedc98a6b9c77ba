/*
 * Starts each delegate through Task.Run, so the returned tasks are already scheduled.
 */
using System;
using System.Threading.Tasks;

namespace RalviVik.Isolation.Tasks
{
    public class TaskFactory : ITaskFactory
    {
        public Task<T> Run<T>(Func<T> func)
        {
            return Task.Run(func);
        }

        public Task Run(Action action)
        {
            return Task.Run(action);
        }
    }
}
