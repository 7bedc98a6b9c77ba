namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    using RalviVik.WAFServices.DataContracts.Locks;

    /// <summary>
    /// Payload of ConfigurationLocked: the answer of the server to a lock request.
    /// </summary>
    public class ConfigurationLockedEventArgs
    {
        public Guid ConfigID { get; set; }

        public bool LockSuccessfull { get; set; }

        public DWLockedResponse response { get; set; }
    }
}
