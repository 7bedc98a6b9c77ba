// Stands in for ParallelExtensionsExtras' QueuedTaskScheduler (not served): a scheduler that runs the tasks of its
// queues on a target scheduler, at most maxConcurrencyLevel at a time, always taking the next task from the queue of
// the lowest priority number that has one.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace System.Threading.Tasks.Schedulers
{
    public class QueuedTaskScheduler : TaskScheduler
    {
        private readonly TaskScheduler targetScheduler;
        private readonly int maxConcurrencyLevel;
        private readonly List<Queue> queues = new List<Queue>();
        private int running;
        private Queue defaultQueue;

        public QueuedTaskScheduler(TaskScheduler targetScheduler, int maxConcurrencyLevel)
        {
            this.targetScheduler = targetScheduler;
            // Zero or a negative level becomes 1 in this stub, while ParallelExtensionsExtras
            // throws on a negative level and takes 0 as the processor count.
            this.maxConcurrencyLevel = Math.Max(1, maxConcurrencyLevel);
        }

        public override int MaximumConcurrencyLevel
        {
            get { return maxConcurrencyLevel; }
        }

        /// <summary>
        /// A new queue of the given priority (lower runs first); tasks scheduled on it run through this scheduler.
        /// </summary>
        public TaskScheduler ActivateNewQueue(int priority)
        {
            return AddQueue(priority);
        }

        private Queue AddQueue(int priority)
        {
            var queue = new Queue(this, priority);
            lock (queues)
            {
                queues.Add(queue);
                queues.Sort((a, b) => a.Priority.CompareTo(b.Priority));
            }

            return queue;
        }

        protected override void QueueTask(Task task)
        {
            lock (queues)
            {
                defaultQueue = defaultQueue ?? AddQueue(int.MaxValue);
            }

            defaultQueue.Enqueue(task);
        }

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            return !taskWasPreviouslyQueued && TryExecuteTask(task);
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            lock (queues)
            {
                return queues.SelectMany(q => q.Tasks).ToList();
            }
        }

        private void Notify()
        {
            lock (queues)
            {
                if (running >= maxConcurrencyLevel)
                {
                    return;
                }

                running++;
            }

            Task.Factory.StartNew(Work, CancellationToken.None, TaskCreationOptions.None, targetScheduler);
        }

        private void Work()
        {
            while (true)
            {
                Queue owner = null;
                Task next = null;
                lock (queues)
                {
                    foreach (var queue in queues)
                    {
                        if (queue.TryDequeue(out next))
                        {
                            owner = queue;
                            break;
                        }
                    }

                    if (owner == null)
                    {
                        running--;
                        return;
                    }
                }

                owner.Run(next);
            }
        }

        private class Queue : TaskScheduler
        {
            private readonly QueuedTaskScheduler pool;
            private readonly ConcurrentQueue<Task> tasks = new ConcurrentQueue<Task>();

            public Queue(QueuedTaskScheduler pool, int priority)
            {
                this.pool = pool;
                Priority = priority;
            }

            public int Priority { get; private set; }

            public IEnumerable<Task> Tasks
            {
                get { return tasks.ToArray(); }
            }

            public override int MaximumConcurrencyLevel
            {
                get { return pool.maxConcurrencyLevel; }
            }

            public void Enqueue(Task task)
            {
                QueueTask(task);
            }

            public bool TryDequeue(out Task task)
            {
                return tasks.TryDequeue(out task);
            }

            public void Run(Task task)
            {
                TryExecuteTask(task);
            }

            protected override void QueueTask(Task task)
            {
                tasks.Enqueue(task);
                pool.Notify();
            }

            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
            {
                return !taskWasPreviouslyQueued && TryExecuteTask(task);
            }

            protected override IEnumerable<Task> GetScheduledTasks()
            {
                return tasks.ToArray();
            }
        }
    }
}
