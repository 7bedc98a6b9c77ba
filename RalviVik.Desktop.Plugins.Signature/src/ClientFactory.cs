using RalviVik.Desktop.Plugins.Signature.Faults;
using RalviVik.Security;
using RalviVik.Wcf;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;

namespace RalviVik.Desktop.Plugins.Signature
{
    /// <summary>
    /// Client Factory Used internaly
    /// </summary>
    public class ClientFactory
    {
        /// <summary>
        /// Creates the specified endpoint.
        /// </summary>
        /// <param name="endpointAddress">The endpoint address.</param>
        /// <returns>client proxy</returns>
        public static ISignatureService Create(string endpointAddress)
        {
            // The user info from the factory is not needed by this proxy and is discarded; the
            // returned client speaks plain XML over HTTP.
            UserInfo userInfo;
            return Wcf.ClientFactory.CreatePoxClient<ISignatureService>(endpointAddress, out userInfo);
        }
    }
}
