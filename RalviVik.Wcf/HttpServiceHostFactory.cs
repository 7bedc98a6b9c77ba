/*
 * Builds and opens a WCF host for a service type or a ready instance, with one endpoint per base
 * address. Each endpoint uses a custom binding of the web message encoder over HTTP or HTTPS,
 * chosen by the address scheme. It also gets a WebHttpBehavior for XML or JSON replies and an
 * HttpFaultErrorHandler given the same namespace as the binding. Both Create overloads end in
 * Open, which also sets the server certificate and metadata publishing before opening the host.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using RalviVik.Wcf.Security;

namespace RalviVik.Wcf
{
    /// <summary>
    /// Hosts a service on plain-XML web endpoints at the given base addresses, the server side of
    /// ClientFactory.CreatePoxClient/CreateJsonClient. The returned host is already open.
    /// </summary>
    public static class HttpServiceHostFactory
    {
        public static ServiceHost Create(Type serviceType, Uri[] baseAddresses, string bindingNamespace, string contractName,
            bool json, CertificateInfo certificate, bool publishMetadata)
        {
            return Open(new ServiceHost(serviceType, baseAddresses), serviceType, bindingNamespace, contractName, json, certificate, publishMetadata);
        }

        /// <summary>
        /// Hosts the given instance as a singleton.
        /// </summary>
        public static ServiceHost Create(object singletonInstance, Uri[] baseAddresses, string bindingNamespace, string contractName,
            bool json, CertificateInfo certificate, bool publishMetadata)
        {
            var host = new ServiceHost(singletonInstance, baseAddresses);
            // Hosting a given instance needs InstanceContextMode.Single, so it is set on the
            // description's ServiceBehaviorAttribute before Open runs.
            host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
            return Open(host, singletonInstance.GetType(), bindingNamespace, contractName, json, certificate, publishMetadata);
        }

        private static ServiceHost Open(ServiceHost host, Type serviceType, string bindingNamespace, string contractName,
            bool json, CertificateInfo certificate, bool publishMetadata)
        {
            // First throws InvalidOperationException when the service type implements no interface
            // whose full name equals contractName.
            var contract = serviceType.GetInterfaces().First(i => i.FullName == contractName);
            foreach (var address in host.BaseAddresses)
            {
                var isHttps = address.Scheme == Uri.UriSchemeHttps;
                var transport = isHttps ? new HttpsTransportBindingElement() : new HttpTransportBindingElement();
                // WebHttpBehavior requires a transport with ManualAddressing set; the size limits
                // let messages up to int.MaxValue bytes through.
                transport.ManualAddressing = true;
                transport.MaxReceivedMessageSize = int.MaxValue;
                transport.MaxBufferSize = int.MaxValue;
                var binding = new CustomBinding(new WebMessageEncodingBindingElement(), transport) { Namespace = bindingNamespace };
                var endpoint = host.AddServiceEndpoint(contract, binding, address);
                endpoint.Behaviors.Add(new WebHttpBehavior
                {
                    DefaultOutgoingResponseFormat = json ? WebMessageFormat.Json : WebMessageFormat.Xml,
                    FaultExceptionEnabled = true
                });
                endpoint.Behaviors.Add(new HttpFaultErrorHandler(bindingNamespace));
            }
            // The certificate is looked up by thumbprint in the given store name and location.
            if (certificate != null)
                host.Credentials.ServiceCertificate.SetCertificate(certificate.StoreLocation, certificate.StoreName, X509FindType.FindByThumbprint, certificate.Thumbprint);
            if (publishMetadata)
                host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
            // The host is returned open, so the caller owns it and must close it.
            host.Open();
            return host;
        }
    }
}
