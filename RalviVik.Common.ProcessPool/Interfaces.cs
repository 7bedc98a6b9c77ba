namespace RalviVik.Common.ProcessPool
{
    using System;
    using System.Diagnostics;

    /// <summary>One unit of work that a pooled process executes from its queue.</summary>
    public interface ICommand
    {
        void Execute();
    }

    /// <summary>Marks an item that is kept in a cache.</summary>
    public interface ICachable
    {
    }

    /// <summary>A pooled process that takes requests.</summary>
    public interface IProcess
    {
        int Id { get; }

        ProcessState State { get; }

        DateTime LastAccessTime { get; set; }

        int Load { get; }

        void AddRequestToQueue(Request request);
    }

    /// <summary>A pool of processes that hands out the least loaded one.</summary>
    public interface IProcessPool
    {
        void Init();

        void ShutDown();

        IProcess Process { get; }

        int MaxProcNo { get; set; }

        int MinProcNo { get; set; }

        TimeSpan TimeoutForProcesses { get; set; }

        int ProcessCapacity { get; set; }

        ProcessPriorityClass Priority { get; set; }

        int CountRunningProcesses { get; }

        int RequestQueueLength { get; }

        event Action<int> ProcessCountChanged;
    }
}
