/*
 * Builds the WCF bindings used to reach the services: a binary-encoded custom HTTP binding, and
 * basic HTTP bindings for HTTPS with NTLM, plain HTTP with NTLM, or plain HTTP without security.
 * Every binding allows cookies, has a 5-second open timeout and lifts message size and reader
 * quotas to Int32.MaxValue.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
  /// <summary>Information about service library.</summary>
  internal static class Definitions
  {
    #region Methods
    /// <summary>Gets the custom binding with binary message.</summary>
    public static CustomBinding GetCustomBinding()
    {
      var messageEncoding = new BinaryMessageEncodingBindingElement();
      // Quotas are raised to Int32.MaxValue so that large responses are not rejected by the
      // default reader limits.
      messageEncoding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
      messageEncoding.ReaderQuotas.MaxDepth = Int32.MaxValue;
      messageEncoding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;

      var transport = new HttpTransportBindingElement
      {
        MaxBufferPoolSize = Int32.MaxValue,
        MaxReceivedMessageSize = Int32.MaxValue
      };
      transport.AllowCookies = true;
      return new CustomBinding(messageEncoding, transport) { OpenTimeout = new TimeSpan(0, 0, 5) };
    }

    /// <summary>Gets the standard HTTPS binding.</summary>
    public static Binding GetHttpsBinding()
    {
      var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
      binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
      // The client authenticates at the transport level with NTLM, carried over TLS.
      binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Ntlm;
      binding.AllowCookies = true;
      SetRederQuotas(binding);
      return binding;
    }

    /// <summary>Gets the standard HTTP binding.</summary>
    public static Binding GetHttpBinding(bool isNtlm)
    {
      BasicHttpBinding binding;
      if (isNtlm)
      {
        // TransportCredentialOnly sends NTLM credentials over plain HTTP without transport
        // encryption.
        binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
        binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Ntlm;
      }
      else
      {
        binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
      }
      binding.AllowCookies = true;
      SetRederQuotas(binding);
      return binding;
    }

    private static void SetRederQuotas(BasicHttpBinding binding)
    {
      binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
      binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
      binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
      binding.MaxReceivedMessageSize = Int32.MaxValue;
      // MaxBufferSize matches MaxReceivedMessageSize, which WCF requires in the default buffered
      // transfer mode.
      binding.MaxBufferSize = Int32.MaxValue;
      binding.OpenTimeout = new TimeSpan(0, 0, 5);
    }
    #endregion
  }
}
