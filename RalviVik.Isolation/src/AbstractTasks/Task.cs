/*
 * Adapts System.Threading.Tasks tasks to the IAbstractTask contracts by holding one inner task and
 * passing each call straight to it. The wrapper adds no state or checks of its own.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RalviVik.Isolation.AbstractTasks;

namespace RalviVik.Isolation.AbstractTasks
{
    public class Task<T> : IAbstractTask<T>
    {
        private readonly System.Threading.Tasks.Task<T> task;

        /// <summary>
        /// Exposes the wrapped task so that callers can still use continuations or await it.
        /// </summary>
        public System.Threading.Tasks.Task<T> InternalTask
        {
            get
            {
                return task;
            }
        }

        public Task(System.Threading.Tasks.Task<T> task)
        {
            this.task = task;
        }

        /// <summary>
        /// Starting a task that has already started, such as one made by Task.Run, throws
        /// InvalidOperationException.
        /// </summary>
        public void Start()
        {
            task.Start();
        }

        public void Start(TaskScheduler scheduler)
        {
            task.Start(scheduler);
        }

        public void Wait()
        {
            task.Wait();
        }

        /// <summary>
        /// Returns when the task completes or the span elapses, and the caller is not told which of
        /// the two happened.
        /// </summary>
        public void Wait(TimeSpan timeSpan)
        {
            task.Wait(timeSpan);
        }

        public void Wait(CancellationToken token)
        {
            task.Wait(token);
        }

        /// <summary>
        /// Blocks until the task finishes; a fault surfaces here as an AggregateException.
        /// </summary>
        public T Result
        {
            get
            {
                return task.Result;
            }
        }
    }
}

namespace RalviVik.Isolation.AbstractTasks
{
    public class Task : IAbstractTask
    {
        private readonly System.Threading.Tasks.Task task;

        public System.Threading.Tasks.Task InternalTask
        {
            get
            {
                return task;
            }
        }

        public Task(System.Threading.Tasks.Task task)
        {
            this.task = task;
        }

        public void Start()
        {
            task.Start();
        }

        public void Start(TaskScheduler scheduler)
        {
            task.Start(scheduler);
        }

        public void Wait()
        {
            task.Wait();
        }

        public void Wait(TimeSpan timeSpan)
        {
            task.Wait(timeSpan);
        }

        public void Wait(CancellationToken token)
        {
            task.Wait(token);
        }
    }
}
