namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    using System;

    /// <summary>
    /// Represents the event arguments to be raised on adding a new scan template
    /// </summary>
    public class ScanTemplateAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Display name of the device the new template was added for.
        /// </summary>
        public string DeviceDisplayName { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanTemplateAddedEventArgs" /> class
        /// </summary>
        /// <param name="deviceDisplayName">The display name of the device</param>
        public ScanTemplateAddedEventArgs(string deviceDisplayName)
        {
            this.DeviceDisplayName = deviceDisplayName;
        }
    }
}
