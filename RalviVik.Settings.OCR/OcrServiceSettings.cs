namespace RalviVik.Settings.OCR
{
    using System;
    using System.Collections.Generic;
    using RalviVik.Common.ProcessPool;

    /// <summary>
    /// Settings of the OCR service. Times are in milliseconds.
    /// </summary>
    public class OcrServiceSettings
    {
        public int CacheClearTimeSpan { get; set; } = 600000;

        public int TimeoutForOpenDocuments { get; set; } = 600000;

        public int TimeoutForRequests { get; set; } = 60000;

        public bool TransmitExceptionTrace { get; set; }

        public ProcessPoolSettings ProcessPool { get; set; } = new ProcessPoolSettings();

        public OcrProviders OcrProviders { get; set; } = new OcrProviders();
    }

    /// <summary>Sizes and priority of the pool of provider processes. MaxCount -1 means one process a core.</summary>
    public class ProcessPoolSettings
    {
        public int MinCount { get; set; } = 1;

        public int MaxCount { get; set; } = 1;

        public int OcrProcessCapacity { get; set; } = 1;

        public int TimeoutForProcesses { get; set; } = 600000;

        public ProcessPoolTypePriority Priority { get; set; } = ProcessPoolTypePriority.Normal;
    }

    /// <summary>The registered providers, the default one, and the base url their processes listen at.</summary>
    public class OcrProviders
    {
        public Guid DefaultProvider { get; set; }

        public string BaseServiceURL { get; set; }

        public List<OcrProvider> ProviderList { get; set; } = new List<OcrProvider>();
    }

    public class OcrProvider
    {
        public Guid ProviderGuid { get; set; }

        public string ProviderName { get; set; }
    }
}
