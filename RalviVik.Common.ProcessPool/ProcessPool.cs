/*
 * Starts, hands out and retires pooled Process instances, all kept in one list whose lock guards
 * reads and changes. Init fills the list up to MinProcNo and starts a one-second timer that runs
 * RemoveUnused. The Process getter picks the least loaded running instance, starts another when
 * all are at capacity, and marks the pick as awaiting its request. Instances leave the list
 * through their Exited event, idle cleanup or ShutDown, and count changes are reported through
 * ProcessCountChanged.
 */
namespace RalviVik.Common.ProcessPool
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// Keeps between MinProcNo and MaxProcNo processes running. A caller gets the least loaded
    /// process; a new one is started while every running one has ProcessCapacity requests or more.
    /// Processes above MinProcNo that stayed unused for TimeoutForProcesses are shut down.
    /// </summary>
    public abstract class ProcessPool<T> where T : Process
    {
        private readonly List<Process> processes = new List<Process>();
        private Timer cleaner;

        /// <summary>
        /// Static, so it is shared by every pool with the same T; the pool passes itself so
        /// handlers can tell which one raised it.
        /// </summary>
        public static event Action<int, ProcessPool<T>> RequestQueueLengthChanged;

        public event Action<int> ProcessCountChanged;

        public int MinProcNo { get; set; } = 1;

        public int MaxProcNo { get; set; } = 1;

        public int ProcessCapacity { get; set; } = 1;

        public TimeSpan TimeoutForProcesses { get; set; } = TimeSpan.FromMinutes(10);

        public ProcessPriorityClass Priority { get; set; } = ProcessPriorityClass.Normal;

        public int CountRunningProcesses
        {
            get
            {
                lock (this.processes)
                {
                    return this.processes.Count(p => p.State != ProcessState.Exited);
                }
            }
        }

        public int RequestQueueLength
        {
            get
            {
                lock (this.processes)
                {
                    return this.processes.Sum(p => p.QueueSize);
                }
            }
        }

        /// <summary>
        /// Must return a Process subclass, because StartNew casts the result.
        /// </summary>
        protected abstract IProcess CreateProcess(int index);

        public void Init()
        {
            lock (this.processes)
            {
                while (this.processes.Count < this.MinProcNo)
                {
                    this.StartNew();
                }
            }
            // First runs one second after Init, then every second.
            this.cleaner = new Timer(this.RemoveUnused, null, 1000, 1000);
        }

        public IProcess Process
        {
            get
            {
                lock (this.processes)
                {
                    Process best = this.processes.Where(p => p.State != ProcessState.Exited).OrderBy(p => p.Load).FirstOrDefault();
                    // Example: with ProcessCapacity 2, MaxProcNo 3 and two processes of Load 2 and
                    // 3, the best has Load 2, so a third is started and returned. Math.Max lets
                    // one process start even when MaxProcNo is 0 or less.
                    if ((best == null || best.Load >= this.ProcessCapacity) && this.processes.Count < Math.Max(this.MaxProcNo, 1))
                    {
                        best = this.StartNew();
                    }
                    // Keeps RemoveUnused from retiring the process before the caller queues its
                    // request.
                    best.RequestWaitingToBeQueued = true;
                    best.LastAccessTime = DateTime.Now;
                    return best;
                }
            }
        }

        public void ShutDown()
        {
            if (this.cleaner != null)
            {
                this.cleaner.Dispose();
                this.cleaner = null;
            }
            List<Process> all;
            lock (this.processes)
            {
                // Copied and cleared under the lock, then shut down outside it, since each
                // ShutDown may wait up to five seconds.
                all = this.processes.ToList();
                this.processes.Clear();
            }
            foreach (var process in all)
            {
                process.ShutDown();
            }
            this.OnProcessCountChanged();
        }

        private Process StartNew()
        {
            // Picks the lowest Id not in use, for example 1 when Ids 0 and 2 exist; both callers
            // hold the list lock.
            int index = 0;
            while (this.processes.Any(p => p.Id == index))
            {
                index++;
            }
            var process = (Process)this.CreateProcess(index);
            process.Priority = this.Priority;
            process.Exited += this.OnProcessExited;
            process.QueueLengthChanged += this.OnQueueLengthChanged;
            // Added before Start so its Id counts as taken; on failure it is removed, its program
            // killed and the exception passed on.
            this.processes.Add(process);
            try
            {
                process.Start();
            }
            catch
            {
                this.processes.Remove(process);
                process.Kill();
                throw;
            }
            this.OnProcessCountChanged();
            return process;
        }

        private void OnProcessExited(Process process)
        {
            lock (this.processes)
            {
                this.processes.Remove(process);
            }
            this.OnProcessCountChanged();
        }

        private void RemoveUnused(object state)
        {
            List<Process> unused;
            lock (this.processes)
            {
                // Only processes with no queued requests, no pending hand-out and no access for
                // longer than TimeoutForProcesses qualify. Take caps the count so MinProcNo
                // remain: with 5 processes and MinProcNo 2, at most 3 go.
                unused = this.processes
                    .Where(p => p.Load == 0 && !p.RequestWaitingToBeQueued && DateTime.Now - p.LastAccessTime > this.TimeoutForProcesses)
                    .Take(Math.Max(0, this.processes.Count - this.MinProcNo))
                    .ToList();
                foreach (var process in unused)
                {
                    this.processes.Remove(process);
                }
            }
            foreach (var process in unused)
            {
                process.ShutDown();
            }
            if (unused.Count > 0)
            {
                this.OnProcessCountChanged();
            }
        }

        private void OnProcessCountChanged()
        {
            var handler = this.ProcessCountChanged;
            if (handler != null)
            {
                // Reports running processes, leaving out those in the Exited state, rather than
                // the list size.
                handler(this.CountRunningProcesses);
            }
        }

        private void OnQueueLengthChanged()
        {
            var handler = RequestQueueLengthChanged;
            if (handler != null)
            {
                handler(this.RequestQueueLength, this);
            }
        }
    }
}
