using System;
using System.Configuration;
using System.ServiceModel;
using RalviVik.Jobs.Contract;

namespace RalviVik.Jobs
{
    /// <summary>
    /// Clients of the desktop service's job manager. Its address is the appSetting "JobManagerUrl", else the desktop
    /// service's loopback address.
    /// </summary>
    public static class ClientFactory
    {
        private const string DefaultJobManagerUrl = "http://127.0.0.1:8111/RalviVik/JobManager";

        public static IClientChannelFactory<IJobManagerChannel> CreateJobManagerChannelFactory()
        {
            var url = ConfigurationManager.AppSettings.Get("JobManagerUrl") ?? DefaultJobManagerUrl;
            return new ClientChannelFactory<IJobManagerChannel>(
                new ChannelFactory<IJobManagerChannel>(new BasicHttpBinding(), new EndpointAddress(url)));
        }

        public static IJobManager CreateJobManagerClient()
        {
            return CreateJobManagerChannelFactory().CreateChannel();
        }
    }
}
