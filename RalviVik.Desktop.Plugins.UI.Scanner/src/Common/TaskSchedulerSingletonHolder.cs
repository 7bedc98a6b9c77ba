/*
 * Holds one process-wide QueuedTaskScheduler on top of TaskScheduler.Default, created in the
 * static constructor. Its concurrency limit is the processor core count read through WMI, and it
 * drops to 1 if the query throws.
 */
using RalviVik.Desktop.Logging;
using System;
using System.Management;
using System.Threading.Tasks;
using System.Threading.Tasks.Schedulers;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    class TaskSchedulerSingletonHolder
    {
        private static ILogger logger = Logger.GetLogger(typeof(TaskSchedulerSingletonHolder));
        static IQueuedTaskScheduler scheduler;

        static TaskSchedulerSingletonHolder()
        {
            // The second argument caps how many queued tasks run at once on the default scheduler.
            scheduler = new QueuedTaskScheduler(TaskScheduler.Default, GetNumberOfPhysicalCores());
        }

        public static IQueuedTaskScheduler Get()
        {
            return scheduler;
        }

        private static int GetNumberOfPhysicalCores()
        {
            // Starting at 1 means an empty WMI result still yields a limit of 1 instead of 0.
            UInt32 numberOfCores = 1;
            try
            {
                using (var coreCountSearcher = new ManagementObjectSearcher("SELECT NumberOfCores FROM Win32_Processor"))
                {
                    foreach (ManagementBaseObject item in coreCountSearcher.Get())
                    {
                        numberOfCores = (UInt32)item["NumberOfCores"];
                        item.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Warning("Unable to determine number of physical processor cores. Using 1 as fallback.", ex);
                return 1;
            }
            return (int)numberOfCores;
        }
    }
}
