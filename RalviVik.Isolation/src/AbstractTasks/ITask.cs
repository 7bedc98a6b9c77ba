/*
 * Declares two task contracts, one with a result and one without. Both expose starting, optionally
 * on a given scheduler, and blocking waits, either unbounded, limited by a time span, or ended by
 * a cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RalviVik.Isolation.AbstractTasks;

namespace RalviVik.Isolation.AbstractTasks
{
    public interface IAbstractTask<T>
    {
        void Start();
        void Start(TaskScheduler scheduler);
        void Wait();
        void Wait(TimeSpan timeSpan);
        void Wait(CancellationToken token);
        T Result { get; }
    }
}

namespace RalviVik.Isolation.AbstractTasks
{
    public interface IAbstractTask
    {
        void Start();
        void Start(TaskScheduler scheduler);
        void Wait();
        void Wait(TimeSpan timeSpan);
        void Wait(CancellationToken token);
    }
}
