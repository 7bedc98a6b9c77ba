/*
 * Keeps one capture service host per instance, started under a lock and then polled until it
 * answers. EnsureService picks a new loopback URL, starts the host with this process's id and that
 * URL as its two arguments, and waits for it. CreateClient builds clients against the URL stored
 * by the last EnsureService.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RalviVik.Desktop.Logging;
using RalviVik.Wcf;

namespace RalviVik.Desktop.CaptureService.Client
{
    /// <summary>
    /// Starts the per-session capture service host (RalviVik.Desktop.CaptureService.Host.exe, beside
    /// this assembly) on a free loopback port, with this process as its parent, and makes clients for it.
    /// </summary>
    public class ServiceHostManagerSingleton
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(ServiceHostManagerSingleton));
        private const string HostExecutable = "RalviVik.Desktop.CaptureService.Host.exe";
        private static readonly TimeSpan StartTimeout = TimeSpan.FromSeconds(60);
        /// <summary>
        /// Guards hostProcess and serviceUrl, so concurrent EnsureService calls start no more than
        /// one host.
        /// </summary>
        private readonly object syncRoot = new object();
        private Process hostProcess;
        private string serviceUrl;

        public static ServiceHostManagerSingleton Instance { get; } = new ServiceHostManagerSingleton();

        public void EnsureService()
        {
            lock (syncRoot)
            {
                // An existing host is reused only if it is still running and answers the probe;
                // otherwise a new one is started on a new port.
                if (hostProcess != null && !hostProcess.HasExited && IsUpAndRunning())
                {
                    return;
                }
                serviceUrl = "http://127.0.0.1:" + GetFreePort() + "/CaptureService";
                var executable = Path.Combine(Path.GetDirectoryName(typeof(ServiceHostManagerSingleton).Assembly.Location), HostExecutable);
                logger.Info("Starting capture service host {0} at {1}.", executable, serviceUrl);
                hostProcess = Process.Start(new ProcessStartInfo(executable, Process.GetCurrentProcess().Id + " " + serviceUrl)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                });
                var started = Stopwatch.StartNew();
                // Probes every 250 ms and gives up once the host process has exited or 60 seconds
                // have passed, which is about 240 probes if each probe returns at once.
                while (!IsUpAndRunning())
                {
                    if (hostProcess.HasExited || started.Elapsed > StartTimeout)
                    {
                        throw new InvalidOperationException("The capture service host did not start.");
                    }
                    Thread.Sleep(250);
                }
            }
        }

        public ICaptureServiceClient CreateClient()
        {
            return ClientFactory.CreatePoxClient<ICaptureServiceClient>(serviceUrl);
        }

        private bool IsUpAndRunning()
        {
            try
            {
                // Any failure, such as a refused connection while the host is still starting,
                // counts as not running.
                return CreateClient().IsUpAndRunning();
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static int GetFreePort()
        {
            // Port 0 lets the operating system pick an unused port; the listener is stopped right
            // after, so the host can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
