/*
 * Exception that keeps, besides the message passed on to PlatformException, the platform address
 * given at construction, exposed read-only through PlatformAddress.
 */
namespace RalviVik.Printer.Configurator.Infrastructure {
    public class PlatformServiceNotReadyException : PlatformException
    {
        private string platformAddress;
        public PlatformServiceNotReadyException(string message, string platformAddress) : base(message)
        {
            this.platformAddress = platformAddress;
         
        }

        public string PlatformAddress
        {
            get { return platformAddress; }
        }
    }
}
