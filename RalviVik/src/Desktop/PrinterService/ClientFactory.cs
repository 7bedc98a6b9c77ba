/*
 * Creates IPrinterService proxies through the shared WCF factory as XML-format clients. One
 * overload discards the UserInfo that the factory hands back and the other returns it to the
 * caller. Inside this namespace the plain name ClientFactory means this class, so every call
 * spells out RalviVik.Wcf.
 */
using RalviVik.Wcf;
using RalviVik.Security;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.ServiceModel.Channels;
using RalviVik.Wcf.Security;
using System.ServiceModel.Description;
using System.ServiceModel.Web;

namespace RalviVik.Desktop.PrinterService
{
    public class ClientFactory
    {
        public static IPrinterService Create(string endpointAddress)
        {
            UserInfo userInfo;
            return RalviVik.Wcf.ClientFactory.CreatePoxClient<IPrinterService>(endpointAddress, out userInfo);
        }

        public static IPrinterService Create(string endpointAddress, out UserInfo userInfo)
        {
            return RalviVik.Wcf.ClientFactory.CreatePoxClient<IPrinterService>(endpointAddress, out userInfo);
        }

        public ClientFactory()
        {

        }
    }
}
