namespace RalviVik.Tests.OCR
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Linq;
    using RalviVik.OCR.Services;
    using RalviVik.OCR.Services.OCRService.ProviderService;
    using RalviVik.Settings.Barcode;
    using Xunit;

    public class OcrTests
    {
        private const string PrintedLine = "Invoice number 12345";
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly ZoneSettings[] WholePage = { new ZoneSettings(1, Rectangle.Empty, 1, null) };

        [Fact]
        public void ProviderWorkerReadsAPrintedLineAndEndsWithItsParent()
        {
            string url = ProgramRunner.FreeUrl("DwOCR/ProviderService");
            using (var parent = Process.Start(new ProcessStartInfo("sleep", "120") { UseShellExecute = false }))
            using (var worker = ProgramRunner.Start("RalviVik.OCR.Services.ProviderServiceConsole.exe", parent.Id + " " + url))
            {
                Assert.NotNull(worker.WaitForLine("listening"));
                var client = new ProviderServiceClient(new BasicHttpBinding(), new EndpointAddress(url));
                client.InitProvider(Guid.NewGuid());

                var result = client.GetText(new LocalDocument(Guid.NewGuid(), TextImage()), WholePage);

                Assert.Contains(PrintedLine, result.ResultZones[0].Text);
                parent.Kill();
                Assert.True(worker.WaitForExit(15000));
            }
        }

        [Fact]
        public void ServiceHostRunsDocumentsThroughItsPoolOfWorkers()
        {
            string work, serviceUrl;
            using (var host = StartServiceHost(out work, out serviceUrl))
            {
                try
                {
                    IService ocr = ClientFactory.Create(serviceUrl);
                    string image = TextImage();

                    Guid id = ocr.OpenLocalDocument(new LocalDocument(Guid.Empty, image));
                    Assert.Contains(PrintedLine, ocr.GetTextOfOpenDocument(id, WholePage).ResultZones[0].Text);
                    Assert.Contains("12345", ocr.GetWordsOfOpenDocument(id, WholePage).ResultZones[0].ResultWords.Select(w => w.Text));
                    Assert.Equal(PrintedLine, ocr.GetLinesOfOpenDocument(id, WholePage).ResultZones[0].Lines.Single().Text);
                    ocr.CloseDocuments(new[] { id });

                    var barcodes = ocr.GetBarcodeXml(new LocalDocument(Guid.Empty, Path.Combine(Bin, "OCR", "Data", "ean13.png")), 1, new BarcodeSettings());
                    Assert.Equal("4006381333931", barcodes.Result.Descendants("Barcode").Single().Value);

                    string enhanced = Path.Combine(work, "enhanced.png");
                    Assert.Equal(enhanced, ocr.Enhance(new LocalDocument(Guid.Empty, image), new EnhanceSettings(Guid.Empty, false, true, false) { EnhancedFileName = enhanced }).FileName);
                    Assert.True(File.Exists(enhanced));

                    var fault = Assert.Throws<FaultException<ExceptionInfo>>(() => ocr.GetLinesOfOpenDocument(Guid.Empty, WholePage));
                    Assert.Contains("InvalidDocument", fault.Detail.Exception);
                }
                finally
                {
                    StopServiceHost(host);
                }
            }
        }

        /// <summary>Starts the OCR service host example on free loopback ports, its worker pool too, in a folder of its own.</summary>
        internal static Process StartServiceHost(out string work, out string serviceUrl)
        {
            work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ocr-" + Guid.NewGuid())).FullName;
            File.WriteAllText(Path.Combine(work, "OcrServiceSettings.xml"), File.ReadAllText(Path.Combine(Bin, "OcrServiceSettings.xml"))
                .Replace("http://127.0.0.1:9009/DwOCR/ProviderService", ProgramRunner.FreeUrl("DwOCR/ProviderService")));
            serviceUrl = ProgramRunner.FreeUrl("DwOCR/Service");
            var host = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "DWOCRService.exe") + "\" " + serviceUrl + " " + ProgramRunner.FreeUrl("DwOCR/Http"))
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = work
            });
            Assert.NotNull(host.WaitForLine("Press Enter"));
            return host;
        }

        internal static void StopServiceHost(Process host)
        {
            host.StandardInput.WriteLine();
            if (!host.WaitForExit(30000))
            {
                host.Kill();
            }
        }

        private static string TextImage()
        {
            string file = Path.Combine(Path.GetTempPath(), "ocr-" + Guid.NewGuid() + ".png");
            using (var bitmap = new Bitmap(1400, 200))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 40))
            {
                graphics.Clear(Color.White);
                graphics.DrawString(PrintedLine, font, Brushes.Black, 40, 60);
                bitmap.Save(file, ImageFormat.Png);
            }
            return file;
        }
    }
}
