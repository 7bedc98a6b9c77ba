using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using RalviVik.OCR.Services;
using RalviVik.Settings.Barcode;

namespace RalviVik.OCR.Services.OCRService.ProviderService
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class ProviderServiceClient : ClientBase<ProviderService>, ProviderService
    {
        public ProviderServiceClient()
        {
        }

        public ProviderServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public ProviderServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public ProviderServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public ProviderServiceClient(Binding binding, EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public ResultXmlText GetTextXml(InputDocument document, int pageNumber, OCRSettings settings)
        {
            return Channel.GetTextXml(document, pageNumber, settings);
        }

        public ResultTextDocument GetText(InputDocument document, ZoneSettings[] settings)
        {
            return Channel.GetText(document, settings);
        }

        public ResultLinesDocument GetLines(InputDocument document, ZoneSettings[] settings)
        {
            return Channel.GetLines(document, settings);
        }

        public ResultWordsDocument GetWords(InputDocument document, ZoneSettings[] settings)
        {
            return Channel.GetWords(document, settings);
        }

        public EnhancementResult Enhance(InputDocument document, EnhanceSettings settings)
        {
            return Channel.Enhance(document, settings);
        }

        public Guid OpenLocalDocument(LocalDocument document)
        {
            return Channel.OpenLocalDocument(document);
        }
        public Guid OpenDocument(BinaryDocument document)
        {
            return Channel.OpenDocument(document);
        }

        public void CloseDocuments(Guid[] documenIds)
        {
            Channel.CloseDocuments(documenIds);
        }


        public ResultXmlText GetTextAndBarcodeXml(InputDocument document, int pageNumber, OCRSettings settings, BarcodeSettings barcodeSettings)
        {
            return Channel.GetTextAndBarcodeXml(document, pageNumber, settings, barcodeSettings);
        }

        public ResultXmlText GetBarcodeXml(InputDocument document, int pageNumber, BarcodeSettings settings)
        {
            return Channel.GetBarcodeXml(document, pageNumber, settings);
        }

        public ResultTextDocument GetTextOfOpenDocument(Guid documentId, ZoneSettings[] settings)
        {
            return Channel.GetTextOfOpenDocument(documentId, settings);
        }

        public ResultLinesDocument GetLinesOfOpenDocument(Guid documentId, ZoneSettings[] settings)
        {
            return Channel.GetLinesOfOpenDocument(documentId, settings);
        }

        public ResultWordsDocument GetWordsOfOpenDocument(Guid documentId, ZoneSettings[] settings)
        {
            return Channel.GetWordsOfOpenDocument(documentId, settings);
        }

        public void InitProvider(Guid id)
        {
            Channel.InitProvider(id);
        }

        public void BeginShutDown()
        {
            Channel.BeginShutDown();
        }

    }
}
