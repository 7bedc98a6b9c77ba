/*
 * Builds XML-format WCF clients for the dialog service and the services manager from an endpoint
 * address, by passing it to the shared RalviVik.Wcf.ClientFactory.
 */
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using RalviVik.Wcf;
using RalviVik.Wcf.Security;
using RalviVik.Security;
using System.Windows;

namespace RalviVik.Desktop.Services
{
    public class ClientFactory
    {
        /// <summary>
        /// Both creators below discard the user info, giving clients with no way to set credentials
        /// afterwards.
        /// </summary>
        public static IDialogService CreateDialogServiceClient(string endpointAddress)
        {
            UserInfo userInfo;

            // NotificationExtensions.Show calls this with the address registered under a user's
            // SID, then waits on a single Notify call.
            return RalviVik.Wcf.ClientFactory.CreatePoxClient<IDialogService> (endpointAddress, out userInfo);
        }

        /// <summary>
        /// Closing the returned channel also closes the factory that was created for it.
        /// </summary>
        public static IServicesManager CreateManagerClient(string endpointAddress)
        {
            UserInfo userInfo;
            return RalviVik.Wcf.ClientFactory.CreatePoxClient<IServicesManager>(endpointAddress, out userInfo);
        }
    }
}
