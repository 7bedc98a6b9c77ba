/*
 * Starts each task in the sequence on the given scheduler, in enumeration order, without waiting
 * for any to finish.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation {
    static class ExtensionMethods {
        internal static void Start(this IEnumerable<Task> tasks, TaskScheduler scheduler) {
            foreach (var task in tasks) {
                task.Start(scheduler);
            }
        }
    }
}
