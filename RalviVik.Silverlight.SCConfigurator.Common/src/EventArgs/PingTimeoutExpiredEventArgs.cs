/*
 * Carries a single flag, PostToStatus, for a ping timeout event.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class PingTimeoutExpiredEventArgs
    {
        public bool PostToStatus { get; set; }
    }
}
