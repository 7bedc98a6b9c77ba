namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Logging;

    /// <summary>
    /// Runs queued PrioritizedTask items on at most MaxDegreeOfParallelism thread-pool loops. A
    /// task whose FirstLevelPriority is above MaximumPriority stays queued until the maximum is
    /// raised.
    /// </summary>
    internal class PrioritizedLimitedConcurrencyScheduler : TaskScheduler
    {
        #region Members
        private readonly LinkedList<PrioritizedTask> _tasks = new LinkedList<PrioritizedTask>(); // protected by lock(_tasks)
        /// <summary>
        /// Holds one entry per queued task, so a page with both tasks waiting is listed twice.
        /// Removing one entry still leaves the page reported as queued.
        /// </summary>
        private readonly List<Guid> scheduledTaskIds = new List<Guid>();

        private object maxLock = new object();
        /// <summary>
        /// The default of 2 lets both imaging (1) and OCR (2) tasks run.
        /// </summary>
        private int maximumPriority = 2;

        [ThreadStatic]
        private static bool _currentThreadIsProcessingItems;
        private readonly int _maxDegreeOfParallelism;
        private int _delegatesQueuedOrRunning; // protected by lock(_tasks)

        private static ILogger logger = Logger.GetLogger(typeof(PrioritizedLimitedConcurrencyScheduler));
        #endregion

        #region Properties
        public int MaxDegreeOfParallelism
        {
            get { return _maxDegreeOfParallelism; }
        }

        public int MaximumPriority
        {
            get
            {
                int result;
                lock (maxLock)
                {
                    result = maximumPriority;
                }

                return result;
            }

            set
            {
                lock (_tasks)
                lock (maxLock)
                {
                    logger.Debug(string.Format("Settings maximum priority to {0}.", value));
                    // Workers that found only tasks above the old maximum have exited, so a raise
                    // must start new ones. Workers see a lowered maximum before their next pick.
                    if (maximumPriority < value)
                    {
                        // priority is increased and we need to check other pages
                        maximumPriority = value;
                        this.NotifyWorkDueToIncreasedMaxPriority();
                    }
                    else
                    {
                        // priority is decreased or unchanged and we don't need to check other pages
                        maximumPriority = value;
                    }
                }
            }
        }
        #endregion

        #region Constructors
        public PrioritizedLimitedConcurrencyScheduler(int maxDegreeOfParallelism)
        {
            if (maxDegreeOfParallelism < 1)
            {
                throw new ArgumentOutOfRangeException("maxDegreeOfParallelism");
            }

            _maxDegreeOfParallelism = maxDegreeOfParallelism;
        }
        #endregion

        #region TaskScheduler methods

        protected sealed override void QueueTask(Task task)
        {
            lock (_tasks)
            {
                var priorTask = task as PrioritizedTask;
                if (priorTask == null)
                {
                    // Tasks started inside a job default to the current scheduler, which is this
                    // one, so they must be PrioritizedTask too.
                    throw new NotSupportedException("Task scheduled on wrong TaskScheduler. Default is Current for child tasks!");
                }

                this.scheduledTaskIds.Add(priorTask.PageId);
                
                _tasks.AddLast(priorTask);
                // At the limit no worker is added, because a running loop will take the task.
                if (_delegatesQueuedOrRunning < _maxDegreeOfParallelism)
                {
                    ++_delegatesQueuedOrRunning;
                    this.NotifyThreadPoolOfPendingWork();
                }
            }
        }

        /// <summary>
        /// Notify the ThreadPool that there's work to be executed for this scheduler.        
        /// </summary>
        ///
         ///<remarks>This is used only when the <see cref="MaximumPriority"/> is increased</remarks>
        private void NotifyWorkDueToIncreasedMaxPriority()
        {
            // schedule up to _maxDegreeOfParallelism threads to process tasks
            // and as long as there are more threads needed, increase the _delegatesQueuedOrRunning
            for (int i = _delegatesQueuedOrRunning; i < _maxDegreeOfParallelism; i++)
            {
                ++_delegatesQueuedOrRunning;
                this.NotifyThreadPoolOfPendingWork();
            }
        }

        private void NotifyThreadPoolOfPendingWork()
        {
            // Each work item loops until the queue is empty or holds only tasks above the maximum.
            // Then it gives up its slot in _delegatesQueuedOrRunning.
            ThreadPool.UnsafeQueueUserWorkItem(_ =>
            {
                // note that the current thread is now processing work items.
                // this is necessary to enable inlining of tasks into this thread.
                _currentThreadIsProcessingItems = true;
                try
                {
                    while (true)
                    {
                        PrioritizedTask highestPriorityTask;
                        lock (_tasks)
                        {
                            if (_tasks.Count() == 0)
                            {
                                // let the code know there are no further tasks
                                --_delegatesQueuedOrRunning;
                                break;
                            }

                            // Min would throw on an empty list, and the count check above rules
                            // that out.
                            int minFirstLevelPriority = _tasks.Min(x => x.FirstLevelPriority);
                            // MaximumPriority takes maxLock while _tasks is held, so never take
                            // _tasks while holding maxLock.
                            if (minFirstLevelPriority > this.MaximumPriority)
                            {
                                // let the code know there is no work to do at the moment
                                --_delegatesQueuedOrRunning;
                                break;
                            }

                            var possibleCandidates = _tasks.Where(x => x.FirstLevelPriority == minFirstLevelPriority);
                            int minSecondLevelPriority = possibleCandidates.Min(x => x.SecondLevelPriority);

                            // Ties go to the earliest queued task, since AddLast keeps insertion
                            // order.
                            highestPriorityTask = possibleCandidates.First(x => x.SecondLevelPriority == minSecondLevelPriority);

                            // Remove drops only one entry, so a page's other queued task still
                            // counts.
                            scheduledTaskIds.Remove(highestPriorityTask.PageId);
                            // remove chosen task from queue
                            _tasks.Remove(highestPriorityTask);
                        }

                        if (highestPriorityTask != null)
                        {
                            logger.Debug(
                                "Will execute task with first level prio '{0}', second level prio '{1}' and pageId '{2}'.",
                                highestPriorityTask.FirstLevelPriority,
                                highestPriorityTask.SecondLevelPriority,
                                highestPriorityTask.PageId);
                        }

                        // Execute the task we pulled out of the queue
                        TryExecuteTask(highestPriorityTask);
                    }
                }
                finally
                {
                    // We're done processing items on the current thread
                    _currentThreadIsProcessingItems = false;
                }
            }, null);
        }

        /// <summary>
        /// Inlining only on this scheduler's worker threads keeps concurrency within the limit.
        /// </summary>
        protected sealed override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            // If this thread isn't already processing a task, we don't support inlining
            if (!_currentThreadIsProcessingItems)
            {
                return false;
            }

            // If the task was previously queued, remove it from the queue
            if (taskWasPreviouslyQueued)
            {
                TryDequeue(task);
            }

            // Try to run the task.
            return TryExecuteTask(task);
        }

        protected sealed override bool TryDequeue(Task task)
        {
            lock (_tasks)
            {
                var priorTask = task as PrioritizedTask;

                this.scheduledTaskIds.Remove(priorTask.PageId);
                return _tasks.Remove(priorTask);
            }
        }

        public sealed override int MaximumConcurrencyLevel
        {
            get { return _maxDegreeOfParallelism; }
        }

        /// <summary>Implemented in order to be able to execute methods with await etc. </summary>
        protected sealed override IEnumerable<Task> GetScheduledTasks()
        {
            bool lockTaken = false;
            try
            {
                // TryEnter does not wait. When the lock is busy, NotSupportedException reports the
                // task list as unavailable.
                Monitor.TryEnter(_tasks, ref lockTaken);
                if (lockTaken) 
                {
                    return _tasks.ToArray(); 
                }
                else 
                {
                    throw new NotSupportedException();
                }
            }
            finally
            { 
                if (lockTaken) 
                {
                    Monitor.Exit(_tasks);
                }
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// True while any task for the page is waiting. A task already taken for execution no
        /// longer counts.
        /// </summary>
        public bool IsQueued(Guid id)
        {
            lock (_tasks)
            {
                bool isQueued = scheduledTaskIds.Contains(id);
                return isQueued;
            }
        }
        #endregion
    }
}
