/*
 * Builds an ISignatureService proxy by passing the endpoint address to the shared WCF factory as
 * an XML-format client and discarding the UserInfo it returns; the full RalviVik.Wcf prefix is
 * needed because this class is also named ClientFactory.
 */
using RalviVik.Wcf.Security;
using RalviVik.Wcf;
using RalviVik.Security;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using SLSV = System;

namespace RalviVik.Desktop.Plugins.Signature
{
    public class ClientFactory
    {
        public static ISignatureService Create(string endpointAddress)
        {
            UserInfo userInfo;
            return RalviVik.Wcf.ClientFactory.CreatePoxClient<ISignatureService>(endpointAddress, out userInfo);
        }
    }
}
