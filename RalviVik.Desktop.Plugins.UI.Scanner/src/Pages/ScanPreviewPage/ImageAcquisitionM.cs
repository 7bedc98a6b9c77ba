/*
 * Runs a scan through the capture service facade. BeginAcquisition stores a copy of the template,
 * starts the asynchronous acquisition, and reports Completed or an error when it ends. Each image
 * the facade pushes through ImageAvailable is forwarded as ItemAcquired together with that stored
 * template copy. CancelAcquisition sets a shared flag so the acquisition continuation skips
 * Completed, then reports Canceled once the cancel call finishes. Failures reach subscribers
 * through ErrorOccured as localized exceptions, and handlers are called from task continuations
 * rather than the caller's thread.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using RalviVik.Desktop.CaptureService.Client;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.CaptureService.Contract.Exceptions;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public class ImageAcquisitionM : IImageAcquisitionM, IDisposable
    {
        private readonly ICaptureServiceFacade captureServiceFacade;
        private ScanTemplateM currentScanTemplate;
        private static readonly ILogger logger = Logger.GetLogger(typeof(ImageAcquisitionM));
        /// <summary>
        /// Unlike the other handler fields this one starts null, which is why
        /// RaiseErrorOccuredEvent checks it.
        /// </summary>
        private ErrorEventHandler errorEventHandler;

        /// <summary>
        /// Written by CancelAcquisition and read, then reset, by the acquisition continuation.
        /// </summary>
        private bool isCanceled;

        private bool isDisposed;
        //to avoid NullReferenceExceptions
        private RetrievedConnectedDevicesEventHandler retrievedConnectedDevicesEventHandler = delegate { };
        private EventHandler<AcquisitionState> acquisitionStateChangedHandler = delegate { };
        private ItemAcquiredEventHandler imageAcquiredEventHandler = delegate { };

        //constructors
        public ImageAcquisitionM(ICaptureServiceFacade captureServiceFacade)
        {
            this.captureServiceFacade = captureServiceFacade;
            // The facade holds this instance through the subscription (by default the shared
            // singleton), so Dispose is what detaches it.
            this.captureServiceFacade.ImageAvailable += captureServiceFacade_ImageAvailable;
        }

        public ImageAcquisitionM()
            : this(CaptureServiceFacadeSingleton.Instance)
        { }

        //Events
        public event ErrorEventHandler ErrorOccured
        {
            // Lock-free add. The loop combines the handler into the value it last read and swaps
            // only if the field still holds that value. If another thread changed it in between,
            // CompareExchange returns the newer delegate and the loop retries on top of it.
            add
            {
                ErrorEventHandler oldHandler;
                ErrorEventHandler currentHandler = errorEventHandler;
                do
                {
                    oldHandler = currentHandler;
                    ErrorEventHandler newHandler = (ErrorEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref errorEventHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
            remove
            {
                // Removing a handler that was never added leaves the delegate unchanged, and
                // removing the last one leaves the field null.
                ErrorEventHandler oldHandler;
                ErrorEventHandler currentHandler = errorEventHandler;
                do
                {
                    oldHandler = currentHandler;
                    ErrorEventHandler newHandler = (ErrorEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref errorEventHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
        }
        private void RaiseErrorOccuredEvent(Exception ex)
        {
            // Copy to a local so a concurrent remove between the check and the call cannot null
            // the delegate under us.
            var handler = errorEventHandler;
            if (handler != null)
            {
                ErrorEventArgs ea = new ErrorEventArgs(ex);
                handler(this, ea);
            }
        }

        public event RetrievedConnectedDevicesEventHandler DevicesRetrieved
        {
            // The empty delegate from the field initializer is never removed, so this field stays
            // non-null after all subscribers leave and raising needs no null check.
            add
            {
                RetrievedConnectedDevicesEventHandler oldHandler;
                RetrievedConnectedDevicesEventHandler currentHandler = retrievedConnectedDevicesEventHandler;
                do
                {
                    oldHandler = currentHandler;
                    RetrievedConnectedDevicesEventHandler newHandler = (RetrievedConnectedDevicesEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref retrievedConnectedDevicesEventHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
            remove
            {
                RetrievedConnectedDevicesEventHandler oldHandler;
                RetrievedConnectedDevicesEventHandler currentHandler = retrievedConnectedDevicesEventHandler;
                do
                {
                    oldHandler = currentHandler;
                    RetrievedConnectedDevicesEventHandler newHandler = (RetrievedConnectedDevicesEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref retrievedConnectedDevicesEventHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
        }
        private void RaiseDevicesRetrievedEvent()
        {
            var handler = retrievedConnectedDevicesEventHandler;
            handler(this, EventArgs.Empty);
        }

        public event EventHandler<AcquisitionState> AcquisitionStateChanged
        {
            add
            {
                EventHandler<AcquisitionState> oldHandler;
                EventHandler<AcquisitionState> currentHandler = acquisitionStateChangedHandler;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<AcquisitionState> newHandler = (EventHandler<AcquisitionState>)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref acquisitionStateChangedHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
            remove
            {
                EventHandler<AcquisitionState> oldHandler;
                EventHandler<AcquisitionState> currentHandler = acquisitionStateChangedHandler;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<AcquisitionState> newHandler = (EventHandler<AcquisitionState>)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref acquisitionStateChangedHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
        }

        public event ItemAcquiredEventHandler ItemAcquired
        {
            add
            {
                ItemAcquiredEventHandler oldHandler;
                ItemAcquiredEventHandler currentHandler = imageAcquiredEventHandler;
                do
                {
                    oldHandler = currentHandler;
                    ItemAcquiredEventHandler newHandler = (ItemAcquiredEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref imageAcquiredEventHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
            remove
            {
                ItemAcquiredEventHandler oldHandler;
                ItemAcquiredEventHandler currentHandler = imageAcquiredEventHandler;
                do
                {
                    oldHandler = currentHandler;
                    ItemAcquiredEventHandler newHandler = (ItemAcquiredEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref imageAcquiredEventHandler, newHandler, oldHandler);
                }
                while (currentHandler != oldHandler);
            }
        }

        private void RaiseItemAcquiredEvent(AcquiredImage image, ScanTemplateM template)
        {
            var handler = imageAcquiredEventHandler;
            handler(this, new ItemAcquiredEventArgs(image, template));
        }

        /// <summary>
        /// Pairs the image with the template BeginAcquisition stored last, which is null before the
        /// first acquisition.
        /// </summary>
        private void captureServiceFacade_ImageAvailable(object sender, AcquiredImage e)
        {
            logger.Debug("New image available here {0}.", e.Path);
            RaiseItemAcquiredEvent(e, currentScanTemplate);
        }

        public void BeginAcquisition(ScanTemplateM template)
        {
            logger.Debug("Acquistion started with template {0} from device {1}.", template.Name, template.DeviceInformation.DisplayName);

            // ItemAcquired subscribers receive this copy, not the caller's template instance.
            currentScanTemplate = template.CreateCopyWithNewId();
            DeviceInformation deviceInformation = template.DeviceInformation;
            AcquisitionProperties imageAcquisitionSetting = template.CreateAcquisitionProperties();
            // Resets the flag so a cancel from an earlier run cannot suppress this run's
            // Completed.
            isCanceled = false;

            captureServiceFacade.AcquireAsync(deviceInformation, imageAcquisitionSetting)
                .ContinueWith(t =>
                {
                    try
                    {
                        // Wait rethrows a faulted acquisition wrapped in an AggregateException.
                        // The first catch handles it and maps only its InnerException.
                        t.Wait(); //throws exception if any exception occured

                        // When canceled, CancelAcquisition's continuation reports Canceled
                        // instead, so Completed is skipped here and the flag is cleared for the
                        // next run.
                        if (!isCanceled)
                        {
                            acquisitionStateChangedHandler(this, AcquisitionState.Completed);
                        }
                        isCanceled = false;
                    }
                    catch (AggregateException ae)
                    {
                        logger.Error("Acquiring with template '{0}' from device '{1}' failed.", currentScanTemplate.Name,
                                     currentScanTemplate.DeviceInformation.DisplayName, ae);
                        RaiseErrorOccuredEvent(new AcquisitionFailedException(GetLocalizedErrorMessage(ae.InnerException)));
                    }
                    catch (Exception ex)
                    {
                        // Non-aggregate exceptions land here, including those thrown by
                        // AcquisitionStateChanged subscribers during Completed, and are reported
                        // as acquisition failures.
                        logger.Error("Acquiring with template '{0}' from device '{1}' failed.", currentScanTemplate.Name,
                                     currentScanTemplate.DeviceInformation.DisplayName, ex);
                        RaiseErrorOccuredEvent(new AcquisitionFailedException(GetLocalizedErrorMessage(ex)));
                    }
                });
        }

        public void CancelAcquisition()
        {
            logger.Debug("Acquistion canceled");
            // Set before the asynchronous cancel starts, so an acquisition continuation that
            // finishes first already sees it and skips Completed.
            isCanceled = true;
            captureServiceFacade.CancelAcquisitionAsync().ContinueWith(t =>
                {
                    try
                    {
                        t.Wait();
                        acquisitionStateChangedHandler(this, AcquisitionState.Canceled);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Canceling the acquisition for device '{0}' failed.", currentScanTemplate.DeviceInformation.DisplayName, ex);
                        RaiseErrorOccuredEvent(new CancelAcquisitionFailedException(GetLocalizedErrorMessage(ex)));
                    }
                });
        }

        /// <summary>
        /// Maps an exception to user text. EndpointNotFoundException means the service was
        /// unreachable and gets the not-running message. A FaultException with the Localized code
        /// passes its own message through. Anything else, including an unlocalized fault, gets the
        /// generic internal-error text.
        /// </summary>
        private string GetLocalizedErrorMessage(Exception ex)
        {
            if (ex is EndpointNotFoundException)
            {
                return Resources.Error_CaptureService_NotRunning;
            }
            var faultException = ex as FaultException;
            if (faultException != null && faultException.Code.Name == FaultCodes.Localized)
            {
                return faultException.Message;
            }
            return Resources.Error_UnknownInternalError;
        }


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		/// <summary>
		/// The isDisposed flag makes repeated calls no-ops. Only the disposing path unhooks from
		/// the facade event.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this.isDisposed)
			{
				if (disposing)
				{
					this.captureServiceFacade.ImageAvailable -= captureServiceFacade_ImageAvailable;
				}
				this.isDisposed = true;
			}
		}
    }
}
