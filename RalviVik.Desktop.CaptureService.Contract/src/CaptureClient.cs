/*
 * Wraps an ICaptureService proxy in an event-based client: each public method starts the service's
 * Begin call with a private callback, and that callback calls the matching End method, packs the
 * result or exception into event args and raises the matching Completed event.
 * GetConnectedDevicesSync and IsUpAndRunning go straight to the proxy and block. Events are raised
 * on the thread that runs the completion callback, not on the caller's thread.
 */
using System;
using System.ServiceModel;
using RalviVik.Desktop.CaptureService.Contract.AsyncOperations;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;

namespace RalviVik.Desktop.CaptureService.Contract
{
    public class CaptureClient : ICaptureClient
    {
        /// <summary>
        /// The proxy every call goes through; it is not closed or disposed here.
        /// </summary>
        private ICaptureService client;

        public CaptureClient(ICaptureService basicClient)
        {
            client = basicClient;
        }

        #region Event and corresponding invoker method

        /// <summary>
        /// Subscribe before starting a call; an event with no subscribers is skipped and that
        /// call's result or error is dropped.
        /// </summary>
        public event GetConnectedDevicesEventHandler GetConnectedDevicesCompleted;
        public event AcquireEventHandler AcquireCompleted;
        public event AcquireCompleteEventHandler AcquireCompleteCompleted;
        public event GetAcquiredItemEventHandler GetAcquiredItemCompleted;
        public event CancelAcquisitionEventHandler CancelAcquisitionCompleted;
        public event GetCapabilitiesEventHandler GetCapabilitiesCompleted;

        #endregion Event and corresponding invoker method

        #region GetConnectedDevices

        /// <summary>
        /// Returns at once; the devices arrive through GetConnectedDevicesCompleted. The null state
        /// argument means the callback works from the asyncResult alone.
        /// </summary>
        public void GetConnectedDevices(DeviceFamily deviceFamily)
        {
            client.BeginGetConnectedDevices(deviceFamily, OnEndGetConnectedDevices, null);
        }

        /// <summary>
        /// Both a service fault and any other exception thrown by End, such as a transport failure,
        /// become error args with an empty device list.
        /// </summary>
        private void OnEndGetConnectedDevices(IAsyncResult asyncResult)
        {
            DeviceInformation[] result;
            GetConnectedDevicesEventArgs args = null;
            try
            {
                result = client.EndGetConnectedDevices(asyncResult);
                args = new GetConnectedDevicesEventArgs(result);
            }
            catch (FaultException exception)
            {
                args = new GetConnectedDevicesEventArgs(exception);
            }
            catch (Exception exception)
            {
                args = new GetConnectedDevicesEventArgs(exception);
            }
            finally
            {
                // Raising from finally means subscribers hear about every completion, success or
                // error.
                if (this.GetConnectedDevicesCompleted != null)
                {
                    GetConnectedDevicesCompleted(this, args);
                }
            }
        }

        /// <summary>
        /// Blocks the calling thread until the service answers, and any fault is thrown to the
        /// caller instead of being turned into event args.
        /// </summary>
        public DeviceInformation[] GetConnectedDevicesSync(DeviceFamily deviceFamily)
        {
            return client.GetConnectedDevices(deviceFamily);
        }

        #endregion GetConnectedDevices

        #region Acquire

        /// <summary>
        /// Starts an acquisition and returns at once; AcquireCompleted only reports whether the
        /// call succeeded, since the operation returns nothing.
        /// </summary>
        public void Acquire(DeviceInformation deviceInformation, AcquisitionProperties properties)
        {
            client.BeginAcquire(deviceInformation, properties, OnEndAcquire, null);
        }

        /// <summary>
        /// Success args carry no payload, so IsError is the only thing a subscriber can check.
        /// </summary>
        private void OnEndAcquire(IAsyncResult asyncResult)
        {
            AcquireEventArgs args = null;
            try
            {
                client.EndAcquire(asyncResult);
                args = new AcquireEventArgs();
            }
            catch (FaultException exception)
            {
                args = new AcquireEventArgs(exception);
            }
            catch (Exception exception)
            {
                args = new AcquireEventArgs(exception);
            }
            finally
            {
                if (this.AcquireCompleted != null)
                {
                    AcquireCompleted(this, args);
                }
            }
        }

        #endregion Acquire

        #region AcquireComplete

        /// <summary>
        /// Unlike Acquire, this call yields an AcquisitionResult, delivered through
        /// AcquireCompleteCompleted.
        /// </summary>
        public void AcquireComplete(DeviceInformation deviceInformation, AcquisitionProperties properties)
        {
            client.BeginAcquireComplete(deviceInformation, properties, OnEndAcquireComplete, null);
        }

        /// <summary>
        /// On failure the args hold a result built from null instead of null itself.
        /// </summary>
        private void OnEndAcquireComplete(IAsyncResult asyncResult)
        {
            AcquisitionResult result = null;
            AcquireCompleteEventArgs args = null;
            try
            {
                result = client.EndAcquireComplete(asyncResult);
                args = new AcquireCompleteEventArgs(result);
            }
            catch (FaultException exception)
            {
                args = new AcquireCompleteEventArgs(exception);
            }
            catch (Exception exception)
            {
                args = new AcquireCompleteEventArgs(exception);
            }
            finally
            {
                if (this.AcquireCompleteCompleted != null)
                {
                    AcquireCompleteCompleted(this, args);
                }
            }
        }

        #endregion

        #region GetCapabilities
        /// <summary>
        /// Starts a capabilities query for one device; the answer arrives through
        /// GetCapabilitiesCompleted.
        /// </summary>
        public void GetCapabilities(DeviceInformation deviceInformation)
        {
            client.BeginGetDeviceCapabilities(deviceInformation, OnEndGetCapabilities, null);
        }

        /// <summary>
        /// Errors leave Result null, so subscribers should test IsError before reading it.
        /// </summary>
        private void OnEndGetCapabilities(IAsyncResult asyncResult)
        {
            DeviceCapabilities result;
            GetCapabilitiesEventArgs args = null;
            try
            {
                result = client.EndGetDeviceCapabilities(asyncResult);
                args = new GetCapabilitiesEventArgs(result);
            }
            catch (FaultException exception)
            {
                args = new GetCapabilitiesEventArgs(exception);
            }
            catch (Exception exception)
            {
                args = new GetCapabilitiesEventArgs(exception);
            }
            finally
            {
                if (this.GetCapabilitiesCompleted != null)
                {
                    GetCapabilitiesCompleted(this, args);
                }
            }
        }
        #endregion GetCapabilities

        #region GetNextImage

        /// <summary>
        /// Each call requests one item, delivered through GetAcquiredItemCompleted; IsFinished on
        /// the item marks the last of a sequence.
        /// </summary>
        public void GetAcquieredItem()
        {
            client.BeginGetAcquiredItem(OnEndGetAcquieredItem, null);
        }

        /// <summary>
        /// Errors give args with a null Result, so check IsError before reading Image or
        /// IsFinished.
        /// </summary>
        private void OnEndGetAcquieredItem(IAsyncResult asyncResult)
        {
            AcquiredItem result;
            GetAcquiredItemEventArgs args = null;
            try
            {
                result = client.EndGetAcquiredItem(asyncResult);
                args = new GetAcquiredItemEventArgs(result);
            }
            catch (FaultException exception)
            {
                args = new GetAcquiredItemEventArgs(exception);
            }
            catch (Exception exception)
            {
                args = new GetAcquiredItemEventArgs(exception);
            }
            finally
            {
                if (this.GetAcquiredItemCompleted != null)
                {
                    GetAcquiredItemCompleted(this, args);
                }
            }
        }

        #endregion GetNextImage

        #region CancelAcquisition

        /// <summary>
        /// Requests cancellation and returns at once; the Status comes back through
        /// CancelAcquisitionCompleted.
        /// </summary>
        public void CancelAcquisition()
        {
            client.BeginCancelAcquisition(OnEndCancelAcquisition, null);
        }

        /// <summary>
        /// A failed call is reported as NeedsUserIntervention together with the exception.
        /// </summary>
        private void OnEndCancelAcquisition(IAsyncResult asyncResult)
        {
            Status result;
            CancelAcquisitionEventArgs args = null;
            try
            {
                result = client.EndCancelAcquisition(asyncResult);
                args = new CancelAcquisitionEventArgs(result);
            }
            catch (FaultException exception)
            {
                args = new CancelAcquisitionEventArgs(exception);
            }
            catch (Exception exception)
            {
                args = new CancelAcquisitionEventArgs(exception);
            }
            finally
            {
                if (this.CancelAcquisitionCompleted != null)
                {
                    CancelAcquisitionCompleted(this, args);
                }
            }
        }

        #endregion CancelAcquisition

        /// <summary>
        /// Synchronous probe of the service; a transport failure is thrown here rather than turned
        /// into false.
        /// </summary>
        public bool IsUpAndRunning()
        {
            return client.IsUpAndRunning();
        }

    }
}
