namespace RalviVik.Tests.Scanning
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using PdfSharp.Pdf.IO;
    using RalviVik.Desktop;
    using RalviVik.Desktop.Configuration;
    using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
    using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
    using RalviVik.Jobs;
    using RalviVik.Jobs.Contract;
    using Xunit;

    /// <summary>
    /// J12 as far as it runs under Mono. 049's page images are made with WPF imaging (PresentationCore: its
    /// CreateImagesStep and DocumentProducer, whose IDocumentProducer returns a BitmapImage), which Mono lacks, so the
    /// test writes each page's source and embedded image as that step would; the steps after it are 049's own, joined as
    /// its DocumentProducer and ScanPreviewPageM join them: the recognition job from ProcessingJobFactory reads each page
    /// through the OCR service, DocumentComposer makes the searchable PDF, and ScanPreviewPageM enqueues it as a web-scan
    /// job on the job manager. 049's classes are internal, so they are reached by reflection.
    /// </summary>
    public class ScannerAppTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private static readonly string[] Lines = { "Invoice number 41001", "Invoice number 42002" };

        [Fact]
        public void ScannedPagesBecomeASearchablePdfQueuedAsAJob()
        {
            var jobUrl = ProgramRunner.FreeUrl("RalviVik/JobManager");
            string ocrUrl;
            using (StartOcrService(out ocrUrl))
            {
                // The job manager stays open until the test run ends: closing a listener can crash Mono's WCF.
                JobManager.Instance.Open(jobUrl);
                var work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "scanner-" + Guid.NewGuid().ToString("N"))).FullName;
                var ocrClients = Internal("ImageProcessing.OcrClientFactory");
                RuntimeHelpers.RunClassConstructor(ocrClients.TypeHandle);
                ocrClients.GetField("ocrServiceUrl", Any).SetValue(null, ocrUrl);
                var jobFactory = Activator.CreateInstance(Internal("ImageProcessing.ProcessingJobFactory"), true);
                var document = new DocumentM { UsedConfigurationId = RalviVik.Desktop.Plugins.UI.Scanner.Common.Constants.DefaultIndexTemplateId };
                var pages = Lines.Select(line =>
                {
                    var id = Guid.NewGuid();
                    var pageDir = Directory.CreateDirectory(Path.Combine(work, id.ToString("N"))).FullName;
                    WritePage(Path.Combine(pageDir, "sourceImage.bmp"), line, ImageFormat.Bmp);
                    WritePage(Path.Combine(pageDir, "embeddedImage.jpg"), line, ImageFormat.Jpeg);
                    document.PageIDs.Add(id);
                    var page = Call(jobFactory, "CreateRecognitionJob", new PageProperties(id, null, true, 0, 0), new ProcessingSettings { IsOcrEnabled = true }, work);
                    Call(page, "StartProcessing");
                    ((Task)Get(page, "RecognitionStep")).Wait();
                    return page;
                }).ToArray();

                var composer = Activator.CreateInstance(Internal("ImageProcessing.DocumentComposer"), true);
                composer.GetType().GetField("isSearchablePdfCreationEnabled", Any).SetValue(null, true);
                var images = Array.CreateInstance(Internal("ImageProcessing.HashedFileInfo"), pages.Length);
                Array.Copy(pages.Select(p => Get(p, "EmbeddedImageFile")).ToArray(), images, pages.Length);
                var composed = (Document)Call(composer, "Compose", new PageCollection(document.ID, document.PageIDs, "Scan - Default #001"),
                    images, pages.Select(p => (FileInfo)Get(p, "DocumentContentFile")).ToArray(), work);

                var target = new TargetSystem { Id = 1, TargetSystemId = new TargetSystemId { ServerUrl = "http://127.0.0.1", Organization = "Org", UserName = "scanner" } };
                var user = new UserConfig { User = new WindowsUserInfo("S-1-5-21-1", "scanner"), TargetSystems = { target } };
                document.TargetSystemId = target.TargetSystemId;
                var model = FormatterServices.GetUninitializedObject(Internal("Pages.ScanPreviewPage.ScanPreviewPageM"));
                model.GetType().GetField("channelFactory", Any).SetValue(model, new ClientChannelFactory<IJobManagerChannel>(
                    new ChannelFactory<IJobManagerChannel>(new BasicHttpBinding(), new EndpointAddress(jobUrl))));
                model.GetType().GetField("GetCurrentUserConfig", Any).SetValue(model, new Func<UserConfig>(() => user));
                Call(model, "EnqueueCreatedDocument", composed.DocumentFile, composed.DocumentContent, document);

                // The job manager took the PDF and its content.
                var job = JobManager.Instance.Jobs.Single(j => Path.GetFileName(j.Documents[0]) == composed.DocumentFile.Name);
                var pdf = job.Documents[0];
                Assert.False(File.Exists(composed.DocumentFile.FullName));
                Assert.Equal(target.TargetSystemId, job.TargetSystemId);
                Assert.Equal("WebScan", job.Parameters[Parameter.Keys.DocumentSource]);
                Assert.Contains(">pdf<", job.Parameters[Parameter.Keys.FileInfo]);
                using (var pdfDocument = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
                {
                    Assert.Equal(2, pdfDocument.PageCount);
                    var text = Encoding.GetEncoding(1252).GetString(pdfDocument.Pages[1].Contents.CreateSingleContent().Stream.UnfilteredValue);
                    Assert.Contains("42002", Regex.Matches(text, @"\((.*?)\)\s*Tj").Cast<Match>().Select(m => m.Groups[1].Value));
                }
            }
        }

        private static Type Internal(string name)
        {
            return typeof(DocumentM).Assembly.GetType("RalviVik.Desktop.Plugins.UI.Scanner." + name, true);
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        private static object Get(object target, string property)
        {
            return target.GetType().GetProperty(property, Any).GetValue(target);
        }

        private static void WritePage(string path, string line, ImageFormat format)
        {
            using (var bitmap = new Bitmap(1240, 1754))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 40))
            {
                graphics.Clear(Color.White);
                graphics.DrawString(line, font, Brushes.Black, 100, 200);
                bitmap.SetResolution(150, 150);
                bitmap.Save(path, format);
            }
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
