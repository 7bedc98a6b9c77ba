// Example host: the Windows service that hosts the OCR service is not in the tree. This does its
// part: create the Service, open its WCF endpoint and the HTTP endpoint, shut down on Enter or
// end of input.
namespace DWOCRService
{
    using System;
    using System.ServiceModel;
    using RalviVik.OCR.Services;
    using RalviVik.OCR.Services.OCRService;

    public static class Program
    {
        public static void Main(string[] args)
        {
            string serviceUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:8110/DwOCR/Service";
            string httpUrl = args.Length > 1 ? args[1] : "http://127.0.0.1:8111/DwOCR/Http";

            Service service = Service.Get();
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            var host = new ServiceHost(service, new Uri(serviceUrl));
            host.AddServiceEndpoint(typeof(IService), binding, serviceUrl);
            host.Open();
            ServiceHost httpHost = HttpOcrService.CreateHttpService(httpUrl);
            httpHost.Open();

            Console.WriteLine("OCR service at {0}, HTTP at {1}. Press Enter to stop.", serviceUrl, httpUrl);
            Console.ReadLine();

            httpHost.Close();
            host.Close();
            service.Shutdown();
        }
    }
}
