namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{

    /// <summary>
    /// Payload of SessionLost; Tag carries the operation to repeat after logging in again.
    /// </summary>
    public class SessionLostEventArgs
    {
        public object Tag { get; set; }
    }
}
