/*
 * Carries the Guid of a newly created connection, assigned once by the constructor and only
 * readable afterwards.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    /// <summary>
    /// Payload of ConnectionCreated.
    /// </summary>
    public class ConnectionCreatedEventArgs
    {
        public ConnectionCreatedEventArgs(Guid newConnectionGuid)
        {
            NewConnectionGuid = newConnectionGuid;
        }

        public Guid NewConnectionGuid { get; private set; }
    }
}
