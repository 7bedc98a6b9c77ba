namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Common
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// A wrapper class for a Task which makes the Task mockable.
    /// </summary>
    public class MockableTask : IMockableTask
    {
        /// <summary>
        /// The Task to wraper.
        /// </summary>
        private readonly Task task;

        /// <summary>
        /// Initializes a new instance of the <see cref="MockableTask"/> class.
        /// </summary>
        /// <param name="task">The task which requires wraping.</param>
        public MockableTask(Task task)
        {
            this.task = task;
        }

        /// <summary>
        /// Start a Task.
        /// </summary>
        public void Start()
        {
            // A Task can be started only once; a second Start on the same wrapper throws.
            task.Start();
        }

        /// <summary>
        /// Wait for the Task.
        /// </summary>
        public void Wait()
        {
            // Blocks until the task finishes; an exception thrown inside the action surfaces here
            // wrapped in an AggregateException.
            task.Wait();
        }

        /// <summary>
        /// Wait for complation of the Task or for the timepsan.
        /// </summary>
        /// <param name="timeout">The timeout to wait for.</param>
        public void Wait(TimeSpan timeout)
        {
            // The bool result of Task.Wait is dropped, so the caller cannot tell a timeout from
            // completion.
            task.Wait(timeout);
        }
    }
}
