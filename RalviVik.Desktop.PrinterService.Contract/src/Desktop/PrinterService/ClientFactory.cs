using System.ServiceModel;

using RalviVik.Security;
using RalviVik.Wcf;

namespace RalviVik.Desktop.PrinterService
{
    public class ClientFactory
    {
        /// <summary>
        /// Throws away the user info for callers that don't need it.
        /// </summary>
        public static IPrinterService Create(string endpointAddress)
        {
            UserInfo userInfo;
            return ClientFactory.Create(endpointAddress, out userInfo);
        }

        /// <summary>
        /// Both overloads return a POX (plain XML) client built from the interface contract.
        /// </summary>
        public static IPrinterService Create(string endpointAddress, out UserInfo userInfo)
        {
            return RalviVik.Wcf.ClientFactory.CreatePoxClient<IPrinterService>(endpointAddress, out userInfo);
        }
    }
}
