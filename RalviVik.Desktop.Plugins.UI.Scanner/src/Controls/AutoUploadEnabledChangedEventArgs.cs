using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    /// <summary>
    /// Carries the new auto-upload state to event subscribers.
    /// </summary>
    public class AutoUploadEnabledChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets a value indicating whether this instance is auto upload enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is auto upload enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsAutoUploadEnabled { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AutoUploadEnabledChangedEventArgs"/> class.
        /// </summary>
        /// <param name="autUploadEnabled">if set to <c>true</c> [aut upload enabled].</param>
        public AutoUploadEnabledChangedEventArgs(bool autUploadEnabled)
        {
            IsAutoUploadEnabled = autUploadEnabled;
        }


    }
}
