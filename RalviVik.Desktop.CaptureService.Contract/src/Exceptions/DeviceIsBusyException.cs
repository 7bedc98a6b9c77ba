/*
 * Serializable capture-service exception whose message is taken from the localized resources when
 * constructed.
 */
using System;
using RalviVik.Desktop.CaptureService.Contract.Properties;

namespace RalviVik.Desktop.CaptureService.Contract.Exceptions
{
    [Serializable]
    public class DeviceIsBusyException : LocalizedCaptureServiceException
    {
        public DeviceIsBusyException()
        {
            SetMessage(Resources.Exception_DeviceIsBusy);
        }
    }
}
