using System;

namespace RalviVik.Silverlight.DesktopClient
{
    public class GuidEventArgs : EventArgs
    {
        public Guid Id { get; private set; }
        public GuidEventArgs(Guid id)
        {
            this.Id = id;
        }
    }

    public class DesktopServiceState
    {
        public DesktopServiceState()
        {
            // Starts disconnected with no error, the same state Reset restores.
            this.Set(null, false);
        }

        /// <summary>
        /// The <see cref="DesktopError"/> returned by the service
        /// </summary>
        public DesktopError Error { get; private set; }

        /// <summary>
        /// Returns whether or not there is an established connection to the service
        /// </summary>
        public bool IsConnected { get; private set; }

        #region Internal implementation

        internal void Reset()
        {
            this.Set(null, false);
        }

        /// <summary>
        /// The only way to change state, as both setters are private; error and connection are
        /// always assigned together.
        /// </summary>
        internal void Set(DesktopError error, bool connected)
        {
            this.Error = error;
            this.IsConnected = connected;
        }

        #endregion Internal implementation
    }
}
