namespace RalviVik.Tests.Scanning
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.Text;
    using System.Text.RegularExpressions;
    using PdfSharp.Pdf.IO;
    using RalviVik.Desktop;
    using RalviVik.DocumentContentProcessing;
    using RalviVik.Jobs;
    using RalviVik.Jobs.Contract;
    using RalviVik.Recognition.Recognizers;
    using Xunit;

    /// <summary>
    /// J12 as far as it runs under Mono. The scanner's page images are made with WPF imaging (PresentationCore: 049's
    /// DocumentProducer, 031's ImagingJob), which Mono lacks, so those steps are followed through the code; the steps
    /// after them run here: a page's words read through the OCR service, the searchable PDF composed of the pages, and
    /// the document handed to the job manager as a web-scan job.
    /// </summary>
    public class ScannerAppTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string[] Lines = { "Invoice number 41001", "Invoice number 42002" };

        [Fact]
        public void ScannedPagesBecomeASearchablePdfQueuedAsAJob()
        {
            var jobUrl = ProgramRunner.FreeUrl("RalviVik/JobManager");
            string ocrUrl;
            using (StartOcrService(out ocrUrl))
            using (JobManager.Instance.Open(jobUrl))
            {
                var work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "scanner-" + Guid.NewGuid().ToString("N"))).FullName;
                var images = Lines.Select((line, i) => WritePage(Path.Combine(work, i + ".bmp"), line)).ToArray();
                var content = new DocumentContent();
                foreach (var image in images)
                {
                    using (var recognizer = new ImageDocumentContentRecognizer(RalviVik.OCR.Services.ClientFactory.Create(ocrUrl)))
                    {
                        recognizer.DocumentPath = image;
                        content.Pages.AddRange(recognizer.Recognize().Pages);
                    }
                }
                var pdf = Path.Combine(work, "Scan - Invoices #001.pdf");
                RalviVik.PDF.ToolFactory.CreatePdfTool().CreateSignedPdfAFromImages(images, null, pdf, content, new RalviVik.PDF.PdfInfo { Title = "Scan" });
                var parameters = new Parameters();
                parameters.Set(Parameter.Keys.DocumentSource, DocumentSource.WebScan);
                parameters.SetSerializable(Parameter.Keys.FileInfo, new FileInformation { Extension = "pdf", FullName = pdf });
                var target = new TargetSystemId { ServerUrl = "http://127.0.0.1", Organization = "Org", UserName = "scanner" };

                var channels = new ClientChannelFactory<IJobManagerChannel>(new ChannelFactory<IJobManagerChannel>(new BasicHttpBinding(), new EndpointAddress(jobUrl)));
                using (var channel = channels.CreateChannel())
                {
                    channel.EnqueueJob("S-1-5-21-1", target, ActivityId.DefaultBusiness, new[] { pdf }, new string[0], parameters, true);
                }

                var job = JobManager.Instance.Jobs.Single(j => j.Documents[0] == pdf);
                Assert.Equal(target, job.TargetSystemId);
                Assert.Equal("WebScan", job.Parameters[Parameter.Keys.DocumentSource]);
                Assert.Contains(">pdf<", job.Parameters[Parameter.Keys.FileInfo]);
                using (var document = PdfReader.Open(job.Documents[0], PdfDocumentOpenMode.Import))
                {
                    Assert.Equal(2, document.PageCount);
                    var text = Encoding.GetEncoding(1252).GetString(document.Pages[1].Contents.CreateSingleContent().Stream.UnfilteredValue);
                    Assert.Contains("42002", Regex.Matches(text, @"\((.*?)\)\s*Tj").Cast<Match>().Select(m => m.Groups[1].Value));
                }
            }
        }

        private static string WritePage(string path, string line)
        {
            using (var bitmap = new Bitmap(1240, 1754))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 40))
            {
                graphics.Clear(Color.White);
                graphics.DrawString(line, font, Brushes.Black, 100, 200);
                bitmap.SetResolution(150, 150);
                bitmap.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        /// <summary>The OCR service host (J03's example).</summary>
        private static IDisposable StartOcrService(out string serviceUrl)
        {
            string work;
            var host = RalviVik.Tests.OCR.OcrTests.StartServiceHost(out work, out serviceUrl);
            return new Stopper(() => RalviVik.Tests.OCR.OcrTests.StopServiceHost(host));
        }

        private class Stopper : IDisposable
        {
            private readonly Action stop;

            public Stopper(Action stop)
            {
                this.stop = stop;
            }

            public void Dispose()
            {
                stop();
            }
        }
    }
}
