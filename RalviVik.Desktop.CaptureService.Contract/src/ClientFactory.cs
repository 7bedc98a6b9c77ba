/*
 * Builds WCF channel proxies for ICaptureService over BasicHttpBinding, either bare or wrapped in
 * a CaptureClient.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using RalviVik.Desktop.CaptureService.Contract.AsyncOperations;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;

namespace RalviVik.Desktop.CaptureService.Contract
{
    public class ClientFactory
    {
        public static ICaptureClient Create(string endpointAddress)
        {
            var client = Create<ICaptureService>(endpointAddress);
            return new CaptureClient(client);
        }

        public static ICaptureService CreateBase(string endpointAddress)
        {
            return Create<ICaptureService>(endpointAddress);
        }

        /// <summary>
        /// Send, open and close time out after one minute and receive after ten; the factory is
        /// closed when the channel closes, so it is released together with the proxy it made.
        /// </summary>
        private static T Create<T>(string endpointAddress)
        {
            Binding binding = new BasicHttpBinding();
            // TimeSpan takes days, hours, minutes, seconds here, so 0, 0, 1, 0 is one minute.
            binding.SendTimeout = new TimeSpan(0, 0, 1, 0);
            binding.OpenTimeout = new TimeSpan(0, 0, 1, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 0, 10, 0);
            binding.CloseTimeout = new TimeSpan(0, 0, 1, 0);

            var factory = new ChannelFactory<T>(
                binding, 
                new EndpointAddress(endpointAddress));

            var result = factory.CreateChannel(new EndpointAddress(endpointAddress));
            ((IClientChannel)result).Closed += (sender, e) =>
            {
                factory.Close();
            };

            return result;
        }
    }
}
