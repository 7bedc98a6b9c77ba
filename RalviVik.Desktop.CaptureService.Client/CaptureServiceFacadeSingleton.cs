/*
 * Holds one process-wide facade whose calls go to whatever ICaptureServiceClient was last passed
 * to Resolve. Each call goes through Run, which reads the client once and fails the returned task
 * when there is none; otherwise it runs the blocking service call on the thread pool. AcquireAsync
 * polls the service for results and raises the events from that pool thread, so subscribers cannot
 * assume they run on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.CaptureService.Client
{
    /// <summary>
    /// The one facade of the plug-in over the client that Resolve hands it; Clear drops the client,
    /// so calls fail until the next Resolve.
    /// </summary>
    public class CaptureServiceFacadeSingleton : ICaptureServiceFacade
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(CaptureServiceFacadeSingleton));
        private ICaptureServiceClient client;

        public static ICaptureServiceFacade Instance { get { return instance; } }

        private static readonly CaptureServiceFacadeSingleton instance = new CaptureServiceFacadeSingleton();

        /// <summary>
        /// Starting with an empty handler lets the events be raised without a null check when
        /// nobody has subscribed.
        /// </summary>
        public event EventHandler<AcquiredImage> ImageAvailable = delegate { };

        public event EventHandler<bool> IsScanning = delegate { };

        public static void Resolve(ICaptureServiceClient captureServiceClient)
        {
            instance.client = captureServiceClient;
        }

        public static void Clear()
        {
            instance.client = null;
        }

        public Task<List<DeviceInformation>> GetConnectedDevicesAsync()
        {
            return Run(c => c.GetConnectedDevices(DeviceFamily.ALL).ToList());
        }

        public Task<DeviceInformation> GetDefaultDeviceAsync()
        {
            // Yields null when the service reports no devices.
            return Run(c => c.GetConnectedDevices(DeviceFamily.ALL).FirstOrDefault());
        }

        public Task<DeviceCapabilities> GetCapabilitiesAsync(DeviceInformation device)
        {
            return Run(c => c.GetDeviceCapabilities(device));
        }

        /// <summary>
        /// Starts the acquisition and collects its images until the service reports the last one.
        /// </summary>
        public Task AcquireAsync(DeviceInformation device, AcquisitionProperties properties)
        {
            return Run(c =>
            {
                // Raised before BeginAcquisition and lowered in finally, so listeners see false
                // even when a service call throws.
                IsScanning(this, true);
                try
                {
                    c.BeginAcquisition(new BeginAcquisitionRequest { Device = device, Properties = properties });
                    AcquisitionResult result;
                    do
                    {
                        result = c.GetAcquisitionResult();
                        // A result with null Images counts as empty. Polling goes on until a
                        // result has IsFinished set, and the images of that last result are still
                        // raised.
                        foreach (var image in result.Images ?? new AcquiredImage[0])
                        {
                            logger.Debug("Image {0} acquired.", image.Path);
                            ImageAvailable(this, image);
                        }
                    }
                    while (!result.IsFinished);
                }
                finally
                {
                    IsScanning(this, false);
                }
                // The value only satisfies Run's generic return type; callers see a plain Task.
                return true;
            });
        }

        public Task CancelAcquisitionAsync()
        {
            return Run(c =>
            {
                c.CancelAcquisition();
                return c.GetCancelationResult();
            });
        }

        private Task<T> Run<T>(Func<ICaptureServiceClient, T> call)
        {
            // Reading the field once keeps a Clear that lands meanwhile from nulling the client
            // inside the queued call.
            var current = client;
            if (current == null)
            {
                // With no client, the caller gets an already faulted task instead of a synchronous
                // throw, so awaiting callers see the InvalidOperationException.
                var failed = new TaskCompletionSource<T>();
                failed.SetException(new InvalidOperationException("No capture service client is resolved."));
                return failed.Task;
            }
            return Task.Run(() => call(current));
        }
    }
}
