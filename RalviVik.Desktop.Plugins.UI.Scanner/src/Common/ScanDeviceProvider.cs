/*
 * Wraps one capture client in a process-wide singleton. It passes acquire, cancel and
 * acquired-item calls to the client and re-raises the client's completion events as its own. The
 * first successful GetConnectedDevices call caches every device under the pair of its composed
 * IDs. Capabilities are cached per device once they arrive. Capability requests go to the client
 * one at a time: later ones wait in a queue, and the completion handler starts the next.
 * GetCapabilities does nothing until GetConnectedDevices has succeeded, and Dispose detaches the
 * handlers and drops the instance so the next GetInstance builds a fresh one.
 */
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public class ScanDeviceProvider : IScanDeviceProvider, IScanDeviceRepository
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(ScanDeviceProvider));
        /// <summary>
        /// Guards creating and disposing the singleton instance; it is separate from
        /// captureServiceLock, which guards per-instance request state.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// The key is (ComposedID, ComposedIDPortSpecific), so two reported devices with the same
        /// pair share one entry, and the second fails TryAdd and is only logged.
        /// </summary>
        private ConcurrentDictionary<Tuple<int, int>, ScanDevice> scanDevices = new ConcurrentDictionary<Tuple<int, int>, ScanDevice>();
        /// <summary>
        /// Guards isCaptureServiceBusy, deviceForPendingCapabilityRequest and the queue handoff,
        /// and serializes the whole first device query in GetConnectedDevices.
        /// </summary>
        private object captureServiceLock = new object();
        private ConcurrentQueue<DeviceInformation> waitingCapabilitieRequests = new ConcurrentQueue<DeviceInformation>();
        /// <summary>
        /// True from the moment a capability request is started until the completion handler finds
        /// the queue empty; while true, new requests are queued instead of sent.
        /// </summary>
        private bool isCaptureServiceBusy;
        /// <summary>
        /// Set only after a successful device query and never cleared on this instance, so after
        /// that point device lists come from the cache.
        /// </summary>
        private bool areDevicesReady;

        /// <summary>
        /// Only one capabilities request is tracked at a time; further requests wait in
        /// waitingCapabilitieRequests until the current one completes.
        /// </summary>
        private DeviceInformation deviceForPendingCapabilityRequest;

        private ICaptureClient client { get; set; }

        private static ScanDeviceProvider scanDeviceProvider;

        /// <summary>
        /// Double-checked locking creates the instance once. The client argument matters only on
        /// that first creation and is ignored afterwards; a null client makes the constructor
        /// obtain one through CaptureServiceHandler.
        /// </summary>
        public static IScanDeviceProvider GetInstance(ICaptureClient client = null)
        {
            if (scanDeviceProvider == null)
            {
                lock (ScanDeviceProvider.syncRoot)
                {
                    if (scanDeviceProvider == null)
                    {
                        scanDeviceProvider = new ScanDeviceProvider(client);
                        logger.Debug("Scan device provider created");
                    }
                }
            }

            return scanDeviceProvider;
        }

        /// <summary>
        /// After this call the old instance keeps its caches but receives no client events, and the
        /// next GetInstance builds a new provider with empty caches.
        /// </summary>
        public static void Dispose()
        {
            lock (ScanDeviceProvider.syncRoot)
            {
                if (scanDeviceProvider != null)
                {
                    scanDeviceProvider.DisConnectEvents();
                    scanDeviceProvider.client = null;
                    scanDeviceProvider = null;
                }
            }
        }

        private ScanDeviceProvider(ICaptureClient client)
        {
            if (client == null)
            {
                EnsureCaptureServiceInstance();
                logger.Debug("Capture service is available");
            }
            else
            {
                this.client = client;
            }

            // Must come after the client is assigned, because ConnectEvents subscribes on that
            // client.
            ConnectEvents();
        }

        /// <summary>
        /// Makes sure that everything needed to create a scanning session is available.
        /// </summary>
        private void EnsureCaptureServiceInstance()
        {
            // Builds a client only when none is set yet.
            if (this.client == null)
            {
                var capture = CaptureServiceHandler.RetrieveClient();
                this.client = new CaptureClient(capture);
            }
        }

        private void ConnectEvents()
        {
            client.GetCapabilitiesCompleted += client_GetCapabilitiesCompleted;
            client.GetAcquiredItemCompleted += client_GetLastAcquiredItemCompleted;
            client.CancelAcquisitionCompleted += client_CancelAcquisitionCompleted;
            client.AcquireCompleted += client_AcquireCompleted;
        }

        private void DisConnectEvents()
        {
            if (client != null)
            {
                client.GetCapabilitiesCompleted -= client_GetCapabilitiesCompleted;
                client.GetAcquiredItemCompleted -= client_GetLastAcquiredItemCompleted;
                client.CancelAcquisitionCompleted -= client_CancelAcquisitionCompleted;
                client.AcquireCompleted -= client_AcquireCompleted;
            }
        }

        #region Acquire Completed

        public event AcquireEventHandler AcquireCompleted;

        private void client_AcquireCompleted(object sender, AcquireEventArgs args)
        {
            logger.Debug("AcquireCompleted event occured.");
            // This event has no empty default handler, unlike GetCapabilitiesCompleted, so a
            // subscriber must be attached before an acquisition completes.
            AcquireCompleted(this, args);
        }

        public void Acquire(DeviceInformation deviceInformation, AcquisitionProperties properties)
        {
            logger.Debug("Start acquire.");
            client.Acquire(deviceInformation, properties);
        }

        #endregion

        #region Cancel Acquisition Completed

        public event CancelAcquisitionEventHandler CancelAcquisitionCompleted;

        private void client_CancelAcquisitionCompleted(object sender, CancelAcquisitionEventArgs args)
        {
            logger.Debug("CancelAcquisitionCompleted event occured.");
            // Like AcquireCompleted, this event has no default handler, so a subscriber must be
            // attached before a cancellation completes.
            CancelAcquisitionCompleted(this, args);
        }

        public void CancelAcquisition()
        {
            logger.Debug("Cancel acquisition.");
            client.CancelAcquisition();
        }

        #endregion

        #region Get Capabilities Completed

        /// <summary>
        /// Asynchronous request for capabilities.
        /// </summary>
        public event CapabilitiesEventHandler GetCapabilitiesCompleted = delegate { };

        private void RaiseGetCapabilitiesCompleted(CapabilitiesEventArgs args)
        {
            this.GetCapabilitiesCompleted(this, args);
        }

        /// <summary>
        /// Reports the outcome of the request for deviceForPendingCapabilityRequest through
        /// GetCapabilitiesCompleted. It then hands the capture service to the next queued request,
        /// or marks the service idle if none is waiting.
        /// </summary>
        private void client_GetCapabilitiesCompleted(object sender, GetCapabilitiesEventArgs args)
        {
            if (args == null)
            {
                logger.Error("Invalid argunment for capture service response.");
                RaiseGetCapabilitiesCompleted(new CapabilitiesEventArgs(deviceForPendingCapabilityRequest, new System.ArgumentNullException("args")));
            }

            if (!areDevicesReady || scanDevices == null)
            {
                logger.Error("Devices have not yet been retrieved.");
                RaiseGetCapabilitiesCompleted(new CapabilitiesEventArgs(deviceForPendingCapabilityRequest, new NoScannerConnectedException()));
            }

            if (deviceForPendingCapabilityRequest == null)
            {
                logger.Error("Device for the request could not be identified.");
                RaiseGetCapabilitiesCompleted(new CapabilitiesEventArgs(deviceForPendingCapabilityRequest, new ScanDeviceNotAvailable("")));
            }

            // The error branch needs both IsError and a non-null Exception. If IsError is set but
            // Exception is null, the handler takes the success branch and stores args.Result as
            // the capabilities.
            if (args.IsError && args.Exception != null)
            {
                if (deviceForPendingCapabilityRequest != null)
                {
                    logger.Debug(string.Format("Error occured when getting capabilities for device {0} {1} {2}: {3}", deviceForPendingCapabilityRequest.Name, deviceForPendingCapabilityRequest.ComposedID, deviceForPendingCapabilityRequest.ComposedIDPortSpecific, args.Exception));
                }
                RaiseGetCapabilitiesCompleted(new CapabilitiesEventArgs(deviceForPendingCapabilityRequest, args.Exception));
            }
            else if (deviceForPendingCapabilityRequest != null)
            {
                // The key is built the same way as in GetConnectedDevices, so a device is found
                // only if the service reported it under the same ID pair.
                var key = Tuple.Create(deviceForPendingCapabilityRequest.ComposedID, deviceForPendingCapabilityRequest.ComposedIDPortSpecific);
                if (scanDevices.ContainsKey(key))
                {
                    logger.Debug("Capabilities for device {0} {1} {2} could be retrieved.", deviceForPendingCapabilityRequest.Name, deviceForPendingCapabilityRequest.ComposedID, deviceForPendingCapabilityRequest.ComposedIDPortSpecific);
                    // Caching here lets later GetCapabilities calls for this device answer at once
                    // without the client.
                    scanDevices[key].Capabilities = args.Result;
                    RaiseGetCapabilitiesCompleted(new CapabilitiesEventArgs(deviceForPendingCapabilityRequest, args.Result));
                }
                else
                {
                    logger.Debug("Device {0} {1} {2} is not available in device repository.", deviceForPendingCapabilityRequest.Name, deviceForPendingCapabilityRequest.ComposedID, deviceForPendingCapabilityRequest.ComposedIDPortSpecific);
                    RaiseGetCapabilitiesCompleted(new CapabilitiesEventArgs(deviceForPendingCapabilityRequest, new ScanDeviceNotAvailable(deviceForPendingCapabilityRequest.Name)));
                }
            }

            DeviceInformation nextRequest;
            // Clearing the pending device and taking the next one happen in one lock with
            // GetCapabilities' busy check. Example: while A is in flight, B and C queue. When A
            // completes, B becomes pending and busy stays true. When B completes, C becomes
            // pending. When C completes, the queue is empty and busy turns false.
            lock (this.captureServiceLock)
            {
                deviceForPendingCapabilityRequest = null;
                if (waitingCapabilitieRequests.TryDequeue(out nextRequest))
                {
                    deviceForPendingCapabilityRequest = nextRequest;
                }
                else
                {
                    isCaptureServiceBusy = false;
                }
            }

            if (nextRequest != null)
            {
                // Started outside the lock, so the client call does not hold captureServiceLock
                // while GetCapabilities or GetConnectedDevices wait on it.
                StartCapabilitiesRequest(nextRequest);
            }
        }

        /// <summary>
        /// Results arrive only through GetCapabilitiesCompleted. A cached result is raised at once
        /// on the caller's thread; otherwise the request is sent now or queued. If the devices are
        /// not ready or the stored entry is null, the call is only logged and no event is raised.
        /// </summary>
        public void GetCapabilities(DeviceInformation deviceInformation)
        {
            if (this.areDevicesReady)
            {
                var key = Tuple.Create(deviceInformation.ComposedID, deviceInformation.ComposedIDPortSpecific);
                // The ConcurrentDictionary indexer throws KeyNotFoundException for an ID pair that
                // is not cached, so the null check below catches only a null stored value.
                var device = scanDevices[key];
                if (device != null)
                {
                    if (device.Capabilities == null)
                    {
                        bool startNow;
                        lock (this.captureServiceLock)
                        {
                            // Testing and setting the busy flag together under the lock means two
                            // callers cannot both start a request.
                            startNow = !isCaptureServiceBusy;
                            if (startNow)
                            {
                                isCaptureServiceBusy = true;
                                deviceForPendingCapabilityRequest = deviceInformation;
                            }
                            else
                            {
                                waitingCapabilitieRequests.Enqueue(deviceInformation);
                            }
                        }

                        if (startNow)
                        {
                            StartCapabilitiesRequest(deviceInformation);
                        }
                    }
                    else
                    {
                        logger.Debug("Return available capabilities for device {0}, {1}, {2}", deviceInformation.Name, deviceInformation.ComposedID, deviceInformation.ComposedIDPortSpecific);
                        this.RaiseGetCapabilitiesCompleted(new CapabilitiesEventArgs(deviceInformation, device.Capabilities));
                    }
                }
                else
                {
                    logger.Error("Scan device {0}, {1}, {2} is not availble in device repository.", deviceInformation.Name, deviceInformation.ComposedID, deviceInformation.ComposedIDPortSpecific);
                }
            }
            else
            {
                logger.Error("Devices are not ready. Request for device {0}, {1}, {2} was denied.", deviceInformation.Name, deviceInformation.ComposedID, deviceInformation.ComposedIDPortSpecific);
            }
        }

        #endregion

        #region Get Connected Devices Completed

        /// <summary>
        /// Synchronous Request for devices.
        /// </summary>
        public DeviceInformation[] GetConnectedDevices(DeviceFamily deviceFamily)
        {
            lock (this.captureServiceLock)
            {
                DeviceInformation[] result;

                if (areDevicesReady)
                {
                    // ConcurrentDictionary does not define an enumeration order, so the cached
                    // list may not match the order the service reported.
                    result = this.scanDevices.Select(scanDevice => { return scanDevice.Value.DeviceInformation; }).ToArray();
                }
                else
                {
                    try
                    {
                        result = this.client.GetConnectedDevicesSync(deviceFamily);

                        foreach (var item in result)
                        {
                            // Each device returned from the service is marked connected before it
                            // is cached.
                            item.IsConnectedDevice = true;
                            if (this.scanDevices.TryAdd(Tuple.Create(item.ComposedID, item.ComposedIDPortSpecific), new ScanDevice(item)))
                            {
                                logger.Debug("Device {0}, {1}, {2} hs been dded to repository.", item.Name, item.ComposedID, item.ComposedIDPortSpecific);
                            }
                            else
                            {
                                logger.Error("Failed to add device {0}, {1}, {2} to repository.", item.Name, item.ComposedID, item.ComposedIDPortSpecific);
                            }
                        }

                        areDevicesReady = true;
                    }
                    catch (Exception exception)
                    {
                        logger.Error("Scan devices could not be retrieved. {0}", exception.ToString());
                        throw exception;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Asynchronous request for devices.
        /// </summary>
        public event GetConnectedDevicesEventHandler GetConnectedDevicesCompleted = delegate { };

        private void RaiseGetConnectedDevicesCompleted(GetConnectedDevicesEventArgs args)
        {
            this.GetConnectedDevicesCompleted(this, args);
        }

        #endregion

        #region Get Acquired Item Completed

        /// <summary>
        /// The empty default handler lets this event be raised with no subscribers.
        /// </summary>
        public event GetAcquiredItemEventHandler GetAcquiredItemCompleted = delegate { };

        private void client_GetLastAcquiredItemCompleted(object sender, GetAcquiredItemEventArgs args)
        {
            GetAcquiredItemCompleted(this, args);
        }

        public void GetAcquieredItem()
        {
            client.GetAcquieredItem();
        }

        #endregion

        /// <summary>
        /// Reports false once the client has been cleared by Dispose; otherwise it asks the client.
        /// </summary>
        public bool IsUpAndRunning
        {
            get
            {
                if (client == null)
                {
                    return false;
                }

                return client.IsUpAndRunning();
            }
        }

        /// <summary>
        /// Callers must already have set isCaptureServiceBusy. The pending device is set before the
        /// client call so that the completion handler can tell which device the response belongs
        /// to.
        /// </summary>
        private void StartCapabilitiesRequest(DeviceInformation deviceInformation)
        {
            logger.Debug(string.Format("Try to get capabilities for device {0}, {1}, {2}", deviceInformation.Name, deviceInformation.ComposedID, deviceInformation.ComposedIDPortSpecific));
            deviceForPendingCapabilityRequest = deviceInformation;
            client.GetCapabilities(deviceInformation);
        }
    }
}
