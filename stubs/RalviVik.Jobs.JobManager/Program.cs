// Stands in for the desktop service's host (the desktop service is not in the tree): hosts its services manager, its
// config service and its job manager under one base address on loopback.
using System;
using System.Threading;

namespace RalviVik.Jobs
{
    public static class Program
    {
        /// <summary>Usage: RalviVik.Jobs.JobManager.exe [baseUrl]; hosts ServicesManager, ConfigService and JobManager under
        /// baseUrl; runs until stopped.</summary>
        public static void Main(string[] args)
        {
            string baseUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:8120/RalviVik/";
            new DesktopService().Open(baseUrl);
            JobManager.Instance.Open(new Uri(new Uri(baseUrl), "JobManager").ToString());
            Console.WriteLine("desktop service stand-in listening at " + baseUrl);
            new ManualResetEvent(false).WaitOne();
        }
    }
}
