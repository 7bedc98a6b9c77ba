/*
 * Builds a basic HTTP binding and an endpoint for an address, then hands both to a caller callback
 * that builds the client. The security mode follows the scheme the application was loaded from:
 * transport security for https and none otherwise.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;

namespace RalviVik.Silverlight.WAFClient
{
	/// <summary>
	/// Class for service client creation
	/// </summary>
	public static class WAFServiceClientFactory<TClient> where TClient : class
	{
		public static TClient CreateClient(String serviceAddress, Func<Binding, EndpointAddress, TClient> callback)
		{
			Binding binding;
			EndpointAddress endPoint;

			CreateServiceInfo(serviceAddress, out binding, out endPoint);

			return callback(binding, endPoint);
		}

		private static void CreateServiceInfo(String address, out Binding binding, out EndpointAddress endPointAddress)
		{
      BasicHttpBinding httpBinding;

      // The scheme comparison ignores case, so HTTPS and https both select transport security.
      if(string.Equals(Application.Current.Host.Source.Scheme, System.Uri.UriSchemeHttps, StringComparison.InvariantCultureIgnoreCase))
          httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
      else
          httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);

      // Size limits are raised to Int32.MaxValue so large responses are not rejected.
      httpBinding.MaxBufferSize = Int32.MaxValue;
      httpBinding.MaxReceivedMessageSize = Int32.MaxValue;

      // Every timeout is three minutes.
      httpBinding.ReceiveTimeout = new TimeSpan(0, 3, 0);
      httpBinding.OpenTimeout = new TimeSpan(0, 3, 0);
      httpBinding.CloseTimeout = new TimeSpan(0, 3, 0);
      httpBinding.SendTimeout = new TimeSpan(0, 3, 0);

      binding = httpBinding;
      endPointAddress = new EndpointAddress(address);
		}
	}
}
