/*
 * Defines the event-argument types that the scanner UI uses to report the outcome of device
 * operations: acquiring, cancelling an acquisition, fetching an acquired item, reading
 * capabilities and listing connected devices. Each type has a success constructor and a
 * constructor that takes an exception. BaseEventArgs records which of the two was used. The types
 * that carry a payload expose it through a read-only Result.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    using System;

    public class BaseEventArgs : EventArgs
    {
        private readonly bool isError;

        private readonly Exception exception;

        /// <summary>
        /// True only when the exception constructor was used. Callers should branch on this flag
        /// rather than on Exception.
        /// </summary>
        public bool IsError
        {
            get
            {
                return isError;
            }
        }

        public Exception Exception
        {
            get
            {
                return exception;
            }
        }

        public BaseEventArgs()
        {
            isError = false;
        }

        /// <summary>
        /// IsError becomes true even if the exception passed in is null, so a null Exception does
        /// not by itself mean success.
        /// </summary>
        public BaseEventArgs(Exception exception)
        {
            this.exception = exception;
            isError = true;
        }
    }

    public class AcquireEventArgs : BaseEventArgs
    {
        public AcquireEventArgs() : base()
        {
        }

        public AcquireEventArgs(Exception exception) : base(exception)
        {
        }
    }

    public class CancelAcquisitionEventArgs : BaseEventArgs
    {
        public CancelAcquisitionEventArgs(Exception exception) : base(exception)
        {
        }

        public CancelAcquisitionEventArgs() : base()
        {
        }
    }

    public class GetAcquiredItemEventArgs : BaseEventArgs
    {
        private readonly Desktop.CaptureService.Contract.AcquisitionResult result;

        public Desktop.CaptureService.Contract.AcquisitionResult Result
        {
            get
            {
                return result;
            }
        }

        /// <summary>
        /// Calls the base parameterless constructor implicitly, so IsError stays false even when
        /// acquisitionResult is null.
        /// </summary>
        public GetAcquiredItemEventArgs(Desktop.CaptureService.Contract.AcquisitionResult acquisitionResult)
        {
            result = acquisitionResult;
        }

        /// <summary>
        /// On error, Result is null, so readers must check IsError before dereferencing Result.
        /// </summary>
        public GetAcquiredItemEventArgs(Exception exception)
            : base(exception)
        {
            result = null;
        }
    }

    public class GetCapabilitiesEventArgs : BaseEventArgs
    {
        private readonly Desktop.CaptureService.Contract.DeviceCapabilities result;

        public Desktop.CaptureService.Contract.DeviceCapabilities Result
        {
            get
            {
                return result;
            }
        }

        public GetCapabilitiesEventArgs(Desktop.CaptureService.Contract.DeviceCapabilities capabilities)
        {
            result = capabilities;
        }

        /// <summary>
        /// As with the acquired-item args, an error leaves Result null.
        /// </summary>
        public GetCapabilitiesEventArgs(Exception exception)
            : base(exception)
        {
            result = null;
        }
    }

    public class GetConnectedDevicesEventArgs : BaseEventArgs
    {
        private readonly Desktop.CaptureService.Contract.DeviceInformation[] result;

        public Desktop.CaptureService.Contract.DeviceInformation[] Result
        {
            get
            {
                return result;
            }
        }

        public GetConnectedDevicesEventArgs(Desktop.CaptureService.Contract.DeviceInformation[] deviceInformation)
        {
            result = deviceInformation;
        }

        /// <summary>
        /// Unlike the other error constructors, this one sets Result to an empty array instead of
        /// null, so a consumer can enumerate Result without a null check in both cases.
        /// </summary>
        public GetConnectedDevicesEventArgs(Exception exception)
            : base(exception)
        {
            result = new Desktop.CaptureService.Contract.DeviceInformation[0];
        }
    }
}
