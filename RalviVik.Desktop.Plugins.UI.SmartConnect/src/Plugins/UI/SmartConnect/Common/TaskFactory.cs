namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Common
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// A factory for creating a Task.
    /// </summary>
    public class TaskFactory : ITaskFactory
    {
        /// <summary>
        /// A factory for creating a Task.
        /// </summary>
        /// <param name="action">The action to run.</param>
        /// <returns>A Task to run.</returns>
        public IMockableTask Create(Action action)
        {
            // The task is created but not started; the caller decides when to call Start, which
            // lets tests substitute a fake.
            return new MockableTask(new Task(action));
        }
    }
}
