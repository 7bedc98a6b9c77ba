/*
 * Builds typed POX clients for the dialog, config and services manager contracts by delegating to
 * the shared WCF client factory. The config and internal manager clients also fill the returned
 * user info with the current Windows user's SID and name and this process's session id. The dialog
 * and plain manager clients leave that object untouched.
 */
using System.Diagnostics;
using System.ServiceModel;
using RalviVik.Desktop;
using RalviVik.Security;
using RalviVik.Wcf;

namespace RalviVik.Desktop.Services
{
    public class ClientFactory
    {
        public static IDialogService CreateDialogServiceClient(string endpointAddress)
        {
            UserInfo userInfo;
            // The user info from the factory is discarded unfilled here.
            return RalviVik.Wcf.ClientFactory.CreatePoxClient<IDialogService>(endpointAddress, out userInfo);
        }

        public static IConfigService CreateConfigClient(string endpointAddress)
        {
            UserInfo internalUsage;
            var client = RalviVik.Wcf.ClientFactory.CreatePoxClient<IConfigService>(endpointAddress, out internalUsage);
            FillForInternalUsage(internalUsage);
            return client;
        }

        private static void FillForInternalUsage(UserInfo internalUsage)
        {
            internalUsage.UserId = WindowsUserInfo.Current.SecurityIdentifier;
            internalUsage.UserName = WindowsUserInfo.Current.UserName;
            // The Windows session number of this process, stored as text.
            internalUsage.SessionId = Process.GetCurrentProcess().SessionId.ToString();
        }

        public static IServicesManager CreateManagerClient(string endpointAddress)
        {
            UserInfo userInfo;
            return RalviVik.Wcf.ClientFactory.CreatePoxClient<IServicesManager>(endpointAddress, out userInfo);
        }

        public static IServicesManagerComplete CreateInternalManagerClient(string endpointAddress)
        {
            UserInfo internalUsage;
            var client = RalviVik.Wcf.ClientFactory.CreatePoxClient<IServicesManagerComplete>(endpointAddress, out internalUsage);
            FillForInternalUsage(internalUsage);
            return client;
        }
    }
}
