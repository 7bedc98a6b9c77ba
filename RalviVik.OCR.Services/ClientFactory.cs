/*
 * Builds a client proxy for the OCR service at the given URL over a SOAP binding whose message and
 * reader-quota limits are raised to int.MaxValue and whose send and receive timeouts are five
 * minutes.
 */
namespace RalviVik.OCR.Services
{
    using System;
    using System.ServiceModel;

    /// <summary>Makes SOAP (BasicHttpBinding) clients of the OCR service.</summary>
    public static class ClientFactory
    {
        public static IService Create(string url)
        {
            var binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromMinutes(5)
            };
            // Reader quotas limit each array and string inside a message on their own, so they are
            // raised too.
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            return new ChannelFactory<IService>(binding, new EndpointAddress(url)).CreateChannel();
        }
    }
}
