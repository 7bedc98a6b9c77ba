// Stands in for the WAF settings server host: serves the settings service over BasicHttpBinding.
using System;
using System.ServiceModel;
using System.Threading;

namespace RalviVik.WAFServices.SettingsServer
{
    public static class Program
    {
        /// <summary>Usage: RalviVik.WAFServices.SettingsServer.exe [url] [user] [password] [organization]; runs until stopped.</summary>
        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://127.0.0.1:8733/SettingsService";
            var server = new SettingsServer(args.Length > 1 ? args[1] : "admin", args.Length > 2 ? args[2] : "admin", args.Length > 3 ? args[3] : "Organization");
            var host = new ServiceHost(server);
            host.AddServiceEndpoint(typeof(ISettingsServer), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, url);
            host.Open();
            Console.WriteLine("WAF settings stand-in listening at " + url);
            new ManualResetEvent(false).WaitOne();
        }
    }
}
