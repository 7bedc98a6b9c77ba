/*
 * Keeps one OCR worker-process pool per registered provider GUID, built lazily by Get and held in
 * a static registry keyed by that GUID. Each pool takes its sizes, timeout and priority from
 * service settings read once for the type, and creates Process workers for its provider. Two
 * static handlers, one on the base class's queue-length event and one on each pool's process-count
 * event, add up a value over every registered pool and push the total to the performance counter.
 * Shutdown stops each pool and empties the registry, so a later Get builds fresh pools.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using Convert = System.Convert;
using RalviVik.Common.ProcessPool;
using RalviVik.Logging.Log4net;
using RalviVik.Logging.Log4net.OCR;
using RalviVik.OCR.Common;
using RalviVik.OCR.Services.Exceptions;
using RalviVik.Settings.OCR;
using RalviVik.Settings.Interop;

namespace RalviVik.OCR.Services.OCRService
{
    public class ProcessPool : ProcessPool<Process>, IProcessPool
    {
        /// <summary>
        /// Read once when the type initializes and shared by every pool; its provider list decides
        /// which GUIDs the constructor accepts.
        /// </summary>
        private static OcrServiceSettings ocrServiceSettings = SettingsReader.ReadOcrServiceSettings();
        private Guid providerGuid;
        private ILogger logger = Logger.GetLogger(typeof(ProcessPool));
        /// <summary>
        /// Registry of pools by provider GUID; Get and Shutdown lock on it so that creation and
        /// teardown do not interleave, while the counter handlers only enumerate it.
        /// </summary>
        private static ConcurrentDictionary<Guid, IProcessPool> providerProcessPoolInstances = new ConcurrentDictionary<Guid, IProcessPool>();

        static ProcessPool()
        {
            // Subscribed once, on the base class's static event, so a queue change in any pool
            // reaches the handler.
            ProcessPool<Process>.RequestQueueLengthChanged += HandleProcessQueueLengthChanged;
        }

        /// <summary>
        /// Ignores both arguments and recomputes the sum over the registry; pools with queues of 3
        /// and 5 set the counter to 8.
        /// </summary>
        private static void HandleProcessQueueLengthChanged(int length, ProcessPool<Process> pool)
        {
            var totalQueueLength = 0;

            foreach (var processPool in providerProcessPoolInstances.Values)
            {
                totalQueueLength += processPool.RequestQueueLength;
            }

            RalviVik.OCR.Services.OcrPerformanceCounter.Get().SetRequestQueueSize(totalQueueLength);
        }

        private ProcessPool(Guid providerGuid) {
            this.MinProcNo = ocrServiceSettings.ProcessPool.MinCount;

            // A MaxCount of 1 or more is used as is, and -1 means one process per core; 0 or any
            // other negative leaves MaxProcNo at the value the base class already holds.
            if(ocrServiceSettings.ProcessPool.MaxCount >= 1) {
                this.MaxProcNo = ocrServiceSettings.ProcessPool.MaxCount;
            } else if(ocrServiceSettings.ProcessPool.MaxCount == -1) {
                this.MaxProcNo = Convert.ToInt32(GetCoreCount());
            }

            this.ProcessCapacity = ocrServiceSettings.ProcessPool.OcrProcessCapacity;
            this.TimeoutForProcesses = TimeSpan.FromMilliseconds(ocrServiceSettings.ProcessPool.TimeoutForProcesses);
            this.Priority = MapPriority(ocrServiceSettings.ProcessPool.Priority);
            this.providerGuid = providerGuid;

            var isRegisteredProvider = false;

            // A GUID absent from the provider list throws ProviderNotRegistered before anything is
            // logged, so Get never stores that pool.
            foreach(RalviVik.Settings.OCR.OcrProvider provider in ocrServiceSettings.OcrProviders.ProviderList) {
                if (provider.ProviderGuid.Equals(providerGuid)) {
                    isRegisteredProvider = true;
                }
            }

            if (!isRegisteredProvider) {
                throw new ProviderNotRegistered(providerGuid);
            }

            logger.Info(new OCRMessageContext()
            {
                serviceID = "-1",
                logType = "Process pool"
            }, string.Format("Create process pool for provider {0} : MaxCount={1}, " +
                "MinCount={2}, OcrProcessCapacity={3}, TimeoutForProcesses={4}", providerGuid.ToString(),
                this.MaxProcNo, this.MinProcNo, this.ProcessCapacity, this.TimeoutForProcesses));
        }

        /// <summary>
        /// Each enum value maps to the ProcessPriorityClass of the same name; any value not matched
        /// keeps the Normal default.
        /// </summary>
        private ProcessPriorityClass MapPriority(ProcessPoolTypePriority processPoolTypePriority)
        {
            var priority = ProcessPriorityClass.Normal;

            if(processPoolTypePriority == ProcessPoolTypePriority.AboveNormal) {
                priority = ProcessPriorityClass.AboveNormal;
            }

            if(processPoolTypePriority == ProcessPoolTypePriority.BelowNormal) {
                priority = ProcessPriorityClass.BelowNormal;
            }

            if(processPoolTypePriority == ProcessPoolTypePriority.Normal) {
                priority = ProcessPriorityClass.Normal;
            }

            if(processPoolTypePriority == ProcessPoolTypePriority.High) {
                priority = ProcessPriorityClass.High;
            }

            if(processPoolTypePriority == ProcessPoolTypePriority.Idle) {
                priority = ProcessPriorityClass.Idle;
            }


            return priority;
        }

        /// <summary>
        /// Returns the cached pool for the GUID, or builds one under the registry lock so that
        /// concurrent callers share a single instance.
        /// </summary>
        public static IProcessPool Get(Guid providerGuid)
        {
            IProcessPool result = null;

            lock (providerProcessPoolInstances)
            {
                if (providerProcessPoolInstances.ContainsKey(providerGuid))
                {
                    result = providerProcessPoolInstances[providerGuid];
                }
                else
                {
                    result = new ProcessPool(providerGuid);
                    // The count handler is attached and the pool is stored before Init, so any
                    // count change raised during Init is summed with this pool already in the
                    // registry.
                    result.ProcessCountChanged += c => HandleProcessCountChanged(c, providerGuid);
                    providerProcessPoolInstances[providerGuid] = result;
                    result.Init();
                }
            }

            return result;
        }

        private static void HandleProcessCountChanged(int count, Guid provider)
        {
            var total = 0L;

            // Reads a copy of the registry (Values) without taking the registry lock, as a pool
            // raises this while holding its own lock; the lambda receives a per-pool count but
            // the counter is always set to the total over all pools.
            foreach (var pool in providerProcessPoolInstances.Values)
            {
                total += pool.CountRunningProcesses;
            }

            OcrPerformanceCounter.Get().SetProviderProcessCount(total);
        }

        /// <summary>
        /// Stops every registered pool while holding the registry lock, then clears the registry;
        /// entries are cast to ProcessPool, the only type Get stores.
        /// </summary>
        public static void Shutdown()
        {
            var logger = RalviVik.Logging.Log4net.Logger.GetLogger(typeof(ProcessPool));
            logger.Debug(new OCRMessageContext()
            {
                serviceID = "-1",
                logType = "OCR Service"
            }, "Shutting down all process pools");
            lock (providerProcessPoolInstances)
            {
                foreach (ProcessPool pool in providerProcessPoolInstances.Values)
                {
                    logger.Debug(new OCRMessageContext()
                    {
                        serviceID = "-1",
                        logType = "OCR Service"
                    }, string.Format("Shutting down process pool for provider {0}", pool.ProviderGuid));

                    pool.ShutDown();
                }

                providerProcessPoolInstances.Clear();
            }
        }

        public Guid ProviderGuid
        {
            get
            {
                return providerGuid;
            }
        }

        /// <summary>
        /// Builds the worker for a slot index; a negative index throws before anything is logged or
        /// created, and the index also serves as the log's serviceID.
        /// </summary>
        protected override IProcess CreateProcess(int index) {
            if(index < 0) {
                throw new IndexOutOfRangeException("index");
            }

            logger.Debug(new OCRMessageContext()
            {
                serviceID = index.ToString(),
                logType = "OCR Service"
            }, string.Format(RalviVik.OCR.Common.OCRCommon.StartOCRProcess, providerGuid, index));

            return new Process(index, providerGuid, ocrServiceSettings);
        }

        /// <summary>
        /// Asks WMI for the NumberOfCores of each Win32_Processor row, and each row overwrites the
        /// last one. Two 8-core sockets therefore yield 8, no rows leave 1, and any exception also
        /// gives 1.
        /// </summary>
        private uint GetCoreCount() {
            uint coreCount = 1;

            try {
                using(var cpuInfo = new System.Management.ManagementObjectSearcher("SELECT NumberOfCores FROM Win32_Processor")) {
                    foreach(var item in cpuInfo.Get()) {
                        coreCount = (uint) item["NumberOfCores"];
                        item.Dispose();
                    }
                }
            } catch(Exception ex) {
                logger.Warning("Unable to determine processor core count. Using 1 as fallback.", ex);
                return 1;
            }

            return coreCount;
        }
        /// <summary>
        /// The explicit IProcessPool members below forward straight to the base class, so callers
        /// holding the interface see the same state as the pool itself.
        /// </summary>
        void IProcessPool.Init()
        {
            base.Init();
        }

        void IProcessPool.ShutDown()
        {
            base.ShutDown();
        }

        IProcess IProcessPool.Process { get { return base.Process; } }

        int IProcessPool.MaxProcNo { get { return base.MaxProcNo; } set { base.MaxProcNo = value; } }

        int IProcessPool.MinProcNo { get { return base.MinProcNo; } set { base.MinProcNo = value; } }

        TimeSpan IProcessPool.TimeoutForProcesses { get { return base.TimeoutForProcesses; } set { base.TimeoutForProcesses = value; } }

        int IProcessPool.ProcessCapacity { get { return base.ProcessCapacity; } set { base.ProcessCapacity = value; } }

        ProcessPriorityClass IProcessPool.Priority { get { return base.Priority; } set { base.Priority = value; } }

        int IProcessPool.CountRunningProcesses { get { return base.CountRunningProcesses; } }

        int IProcessPool.RequestQueueLength { get { return base.RequestQueueLength; } }

        event Action<int> IProcessPool.ProcessCountChanged
        {
            add { base.ProcessCountChanged += value; }
            remove { base.ProcessCountChanged -= value; }
        }
    }
}
