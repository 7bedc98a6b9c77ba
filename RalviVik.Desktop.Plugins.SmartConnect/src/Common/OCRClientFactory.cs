using System.Configuration;
using System.ServiceModel;
using RalviVik.OCR.Services;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    /// <summary>
    /// Makes clients of the OCR service; the parameterless form uses the appSetting "OCRServiceUrl".
    /// </summary>
    internal class OCRClientFactory : IServiceClientFactory<IService>
    {
        public IService CreateService(EndpointAddress endpointAddress)
        {
            return ClientFactory.Create(endpointAddress.Uri.ToString());
        }

        public IService CreateService()
        {
            return ClientFactory.Create(ConfigurationManager.AppSettings["OCRServiceUrl"]);
        }
    }
}
