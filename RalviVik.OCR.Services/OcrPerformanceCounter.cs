/*
 * Keeps one process-wide set of writable performance counters, created lazily by Get. The
 * constructor looks up the category once; if the category is missing, the counter map stays empty
 * and every Add or Set silently does nothing. Installing the category later does not fill an
 * instance that already exists, so writes start only in a process that calls Get after
 * installation.
 */
namespace RalviVik.OCR.Services
{
    using System.Collections.Generic;
    using System.Diagnostics;

    /// <summary>
    /// The OCR service's performance counters. They are written only when the category is
    /// installed (-InstallCounters of the provider worker); otherwise the calls do nothing.
    /// </summary>
    public class OcrPerformanceCounter
    {
        public const string CategoryName = "RalviVik OCR Service";

        /// <summary>
        /// Shared by the constructor and InstallCounters, so both use the same names; each name
        /// serves as both the counter's name and its help text.
        /// </summary>
        private static readonly string[] counterNames =
        {
            "Open documents", "Errors", "Text extraction time", "Text extraction of open documents time",
            "Full page barcode processing time", "Provider processes", "Request queue size"
        };

        private static readonly object instanceLock = new object();
        private static OcrPerformanceCounter instance;
        private readonly Dictionary<string, PerformanceCounter> counters = new Dictionary<string, PerformanceCounter>();

        private OcrPerformanceCounter()
        {
            if (PerformanceCounterCategory.Exists(CategoryName))
            {
                foreach (string name in counterNames)
                {
                    this.counters[name] = new PerformanceCounter(CategoryName, name, false);
                }
            }
        }

        public static OcrPerformanceCounter Get()
        {
            lock (instanceLock)
            {
                // The lock ensures the first caller creates the instance and every other caller
                // receives that same one.
                return instance ?? (instance = new OcrPerformanceCounter());
            }
        }

        public static void InstallCounters()
        {
            // Returns early when the category exists, so a name added to counterNames is not
            // created in a category that is already installed.
            if (PerformanceCounterCategory.Exists(CategoryName))
            {
                return;
            }
            var data = new CounterCreationDataCollection();
            foreach (string name in counterNames)
            {
                // Every counter is NumberOfItems64, so the time counters hold summed ticks, not
                // rates or averages.
                data.Add(new CounterCreationData(name, name, PerformanceCounterType.NumberOfItems64));
            }
            PerformanceCounterCategory.Create(CategoryName, "Counters of the RalviVik OCR service", PerformanceCounterCategoryType.SingleInstance, data);
        }

        public static void UninstallCounters()
        {
            if (PerformanceCounterCategory.Exists(CategoryName))
            {
                PerformanceCounterCategory.Delete(CategoryName);
            }
        }

        public void IncrementOpenDocuments() { this.Add("Open documents", 1); }
        public void DecrementOpenDocuments() { this.Add("Open documents", -1); }
        public void IncrementErrors() { this.Add("Errors", 1); }
        /// <summary>
        /// Adds the ticks to a running total: calls with 500 and then 300 leave the counter 800
        /// higher.
        /// </summary>
        public void IncrementTextExtractionCounter(long ticks) { this.Add("Text extraction time", ticks); }
        public void IncrementTextExtractionOfOpenDocumentCounter(long ticks) { this.Add("Text extraction of open documents time", ticks); }
        public void IncrementFullpageBarcodeProcessingTime(long ticks) { this.Add("Full page barcode processing time", ticks); }
        /// <summary>
        /// Overwrites the raw value, so the counter shows the last count passed, not a sum.
        /// </summary>
        public void SetProviderProcessCount(long count) { this.Set("Provider processes", count); }
        public void SetRequestQueueSize(long size) { this.Set("Request queue size", size); }

        private void Add(string name, long value)
        {
            PerformanceCounter counter;
            if (this.counters.TryGetValue(name, out counter))
            {
                counter.IncrementBy(value);
            }
        }

        private void Set(string name, long value)
        {
            PerformanceCounter counter;
            if (this.counters.TryGetValue(name, out counter))
            {
                counter.RawValue = value;
            }
        }
    }
}
