/*
 * Runs one scan at a time on a background task and passes its pages to clients that poll for them.
 * BeginAcquisition starts the task, which feeds pages from ImagingComponent.Acquire into a fresh
 * BlockingCollection and completes it when the task ends. GetAcquisitionResultAsync waits for at
 * least one page or that completion, then returns every page queued so far. CancelAcquisition sets
 * a flag that Acquire checks before each page. GetCancelationResultAsync resolves when the task
 * ends. All state is static, so every service instance sees the same acquisition.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.CaptureService.Contract.Exceptions;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;
using RalviVik.Desktop.CaptureService.Twain;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.CaptureService.Service
{
    /// <summary>
    /// The per-session capture service: one acquisition at a time, whose images the client collects
    /// with GetAcquisitionResultAsync until a result says IsFinished. The state is static, as there is
    /// one scanner session per host process.
    /// </summary>
    public class CaptureServiceAsync : ICaptureServiceAsync
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(CaptureServiceAsync));
        private static readonly object syncRoot = new object();
        /// <summary>
        /// Replaced on each BeginAcquisition, so a poll reads the collection of the latest
        /// acquisition.
        /// </summary>
        private static BlockingCollection<AcquiredImage> acquiredImages = new BlockingCollection<AcquiredImage>();
        /// <summary>
        /// Starts as a finished task, so the first BeginAcquisition passes the busy check.
        /// </summary>
        private static Task acquisition = Task.FromResult(0);
        /// <summary>
        /// Written by CancelAcquisition on a request thread and read on the acquisition thread
        /// before each page.
        /// </summary>
        private static volatile bool cancelRequested;
        /// <summary>
        /// Set by the acquisition task when Acquire throws, and cleared when the next acquisition
        /// starts; results and the cancelation status read it.
        /// </summary>
        private static Exception acquisitionError;

        public static event EventHandler OnShutDownServiceRequested;

        [WebOperation]
        public Task<DeviceInformation[]> GetConnectedDevicesAsync(DeviceFamily family)
        {
            return Task.FromResult(ImagingComponent.GetConnectedDevices(family));
        }

        [WebOperation]
        public Task<DeviceCapabilities> GetDeviceCapabilitiesAsync(DeviceInformation device)
        {
            return Task.FromResult(ImagingComponent.GetCapabilities(device));
        }

        [WebOperation]
        public void BeginAcquisition(DeviceInformation device, AcquisitionProperties properties)
        {
            // Holding the lock makes the busy check and the replacement of the task one step, so
            // two concurrent calls cannot both start a scan.
            lock (syncRoot)
            {
                if (!acquisition.IsCompleted)
                {
                    var busy = new DeviceIsBusyException();
                    // Sent as a fault with the localized code so the client gets the exception's
                    // message; a null message becomes empty.
                    throw new FaultException(new FaultReason(busy.Message ?? string.Empty), new FaultCode(FaultCodes.Localized));
                }
                logger.Info("Acquisition from {0} starts.", device.Name);
                cancelRequested = false;
                acquisitionError = null;
                // The task captures this local collection, so it always adds to and completes its
                // own collection even after the static field changes.
                var images = new BlockingCollection<AcquiredImage>();
                acquiredImages = images;
                acquisition = Task.Run(() =>
                {
                    try
                    {
                        ImagingComponent.Acquire(device, properties, images.Add, () => cancelRequested);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Acquisition failed.", ex);
                        acquisitionError = ex;
                    }
                    finally
                    {
                        // Completing in finally wakes a blocked poll even when Acquire threw, and
                        // makes IsCompleted true once the last page is taken.
                        images.CompleteAdding();
                    }
                });
            }
        }

        [WebOperation]
        public Task<AcquisitionResult> GetAcquisitionResultAsync()
        {
            // Read on the calling thread, so a poll stays on the collection that was current when
            // it arrived.
            var images = acquiredImages;
            return Task.Run(() =>
            {
                var result = new List<AcquiredImage>();
                AcquiredImage image;
                // Waits for the next image, then takes what else is there already.
                if (images.TryTake(out image, Timeout.Infinite))
                {
                    result.Add(image);
                    while (images.TryTake(out image))
                    {
                        result.Add(image);
                    }
                }
                // The error faults the call only when no page came back, so pages gathered before
                // a failure are still delivered.
                if (acquisitionError != null && result.Count == 0)
                {
                    throw new FaultException(new FaultReason(acquisitionError.Message), new FaultCode(FaultCodes.Localized));
                }
                // IsCompleted is true only after CompleteAdding and once the collection is empty,
                // so the client stops polling after the last page.
                return new AcquisitionResult(result.ToArray()) { IsFinished = images.IsCompleted };
            });
        }

        [WebOperation]
        public void CancelAcquisition()
        {
            logger.Info("Acquisition is canceled.");
            // Takes effect before the next transfer; a page already being transferred is still
            // saved and delivered.
            cancelRequested = true;
        }

        [WebOperation]
        public Task<CancelationResult> GetCancelationResultAsync()
        {
            // The continuation runs however the task ended; a cancel alone leaves acquisitionError
            // null and yields Ok.
            return acquisition.ContinueWith(t => new CancelationResult { Status = acquisitionError == null ? Status.Ok : Status.NeedsUserIntervention });
        }

        [WebOperation]
        public void InitiateShutDown()
        {
            logger.Info("Shutdown requested by client.");
            // Copied to a local so a handler removed on another thread cannot turn the null check
            // into a null call.
            var handler = OnShutDownServiceRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        [WebOperation]
        public bool IsUpAndRunning()
        {
            // True once ImagingComponent.Initialize has opened the TWAIN manager, and false again
            // after Dispose.
            return ImagingComponent.IsInitialized;
        }
    }
}
