/*
 * Looks up service URLs by name through a services manager and records when the last lookup
 * succeeded or failed, along with the last exception. Lookups are serialized by locking on the
 * instance. After a failure, the next lookup sleeps until two seconds have passed since that
 * failure. The lazily created shared instance uses the static ServicesManager, which must be set
 * before Instance is first read. Config service clients are built from the URL this lookup
 * returns.
 */
using System;
using System.Threading;
using RalviVik.Desktop.Services;

namespace RalviVik.Desktop
{
    public class DesktopServiceConnection : IDesktopServiceConnection
    {
        private static DesktopServiceConnection instance;
        private DateTime lastSuccessTime = DateTime.MinValue;
        private DateTime lastFaultTime = DateTime.MinValue;
        private Exception lastFault;

        private IServicesManager servicesManager;
        private TimeSpan retryPeriod = TimeSpan.FromSeconds(2);

        public static IServicesManager ServicesManager { get; set; }

        public static DesktopServiceConnection Instance
        {
            get
            {
                // If ServicesManager is still null here, the constructor throws and no instance is
                // stored, so the next read tries again.
                if (instance == null)
                {
                    instance = new DesktopServiceConnection(ServicesManager);
                }
                return instance;
            }
        }

        public DesktopServiceConnection(IServicesManager servicesManager)
        {
            if (servicesManager == null)
            {
                throw new ArgumentNullException("servicesManager");
            }
            this.servicesManager = servicesManager;
        }

        public string GetServiceUrl(string name)
        {
            lock (this)
            {
                // The wait runs inside the lock, so any other callers queue behind the sleeping
                // one.
                WaitRetryPeriod();
                try
                {
                    var url = servicesManager.RetrieveServiceUrl(name);
                    lastSuccessTime = DateTime.Now;
                    return url;
                }
                catch (Exception ex)
                {
                    // The fault time is recorded before rethrowing so that the next call waits out
                    // the retry period.
                    lastFaultTime = DateTime.Now;
                    lastFault = ex;
                    throw;
                }
            }
        }

        private void WaitRetryPeriod()
        {
            var now = DateTime.Now;
            // Example: a fault 0.5 s ago gives a 1.5 s sleep; with no fault yet, lastFaultTime is
            // MinValue and no wait happens.
            if (now - lastFaultTime < retryPeriod)
            {
                Thread.Sleep(retryPeriod - (now - lastFaultTime));
            }
        }

        public DateTime LastSuccessTime
        {
            get
            {
                return lastSuccessTime;
            }
        }

        public DateTime LastFaultTime
        {
            get
            {
                return lastFaultTime;
            }
        }

        public Exception LastFault
        {
            get
            {
                return lastFault;
            }
        }

        public bool IsConnected
        {
            get
            {
                // Both times start at MinValue, so this is false until the first success, and a
                // later fault makes it false again until the next success.
                return lastSuccessTime > lastFaultTime;
            }
        }

        public IConfigService GetConfigService()
        {
            var configUrlString = GetServiceUrl("ConfigService");
            // A null URL yields null rather than a client.
            if (configUrlString == null)
            {
                return null;
            }

            return ClientFactory.CreateConfigClient(configUrlString);
        }
    }
}
