using Properties = RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Exceptions
{
    using System;

    /// <summary>
    /// Exception if the scan device not available however the scanservice it trys to use the scandevice.
    /// </summary>
    public class ScanDeviceNotAvailable : Exception
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="ScanDeviceNotAvailable"/> class.
        /// </summary>
        /// <param name="deviceName">The name of the device.</param>
        public ScanDeviceNotAvailable(string deviceName) : base(string.Format(Properties.Resources.Error_ScanDeviceNotAvailable, deviceName))
        {
        }
    }
}
