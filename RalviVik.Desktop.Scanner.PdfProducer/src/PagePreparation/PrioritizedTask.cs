/*
 * Task with the fields the scheduler reads: the lowest FirstLevelPriority runs first, and ties go
 * to the lowest SecondLevelPriority. A task whose first level exceeds MaximumPriority waits in the
 * queue.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    internal class PrioritizedTask : Task
    {
        public int FirstLevelPriority { get; set; }

        public int SecondLevelPriority { get; set; }

        public Guid PageId { get; set; }

        public PrioritizedTask(Action action)
            : base(action)
        {
        }

        public PrioritizedTask(Action<Object> action, Object state)
            : base(action, state)
        {
        }

        public PrioritizedTask(Action action, CancellationToken token)
            : base(action, token)
        {
        }

        public PrioritizedTask(Action<object> action, object state, CancellationToken token)
            : base(action, state, token)
        {
        }
    }
}
