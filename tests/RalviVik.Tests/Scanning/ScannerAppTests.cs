/*
 * Drives the scanner application's internal classes by reflection and checks what they produce.
 * The main test draws two one-line pages with System.Drawing, recognizes them through a local OCR
 * service, turns their word boxes, composes a searchable PDF and enqueues it on the job manager,
 * then reads the PDF back with PdfSharp and pdftotext. Other tests load index templates from a
 * settings server, scan through a capture service host after a page model is de-initialized,
 * persist scan profiles to a file, and run the PDF producer's OCR job in a separate AppDomain. The
 * Internal, Call and Get helpers resolve members by name with the Any flags. The tests set static
 * state (UserConfig.Updater, the capture singleton, ScanSettingsSerializer.StorageFilePath), and
 * some reset it before they end.
 */
namespace RalviVik.Tests.Scanning
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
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
    using RalviVik.Desktop.CaptureService.Client;
    using RalviVik.Desktop.CaptureService.Contract;
    using RalviVik.Desktop.CaptureService.Contract.Interfaces;
    using RalviVik.Desktop.Configuration;
    using RalviVik.Desktop.Plugins.UI.Scanner;
    using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
    using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
    using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
    using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
    using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;
    using PersistableScanSettings = RalviVik.Desktop.Plugins.UI.Scanner.Common.PersistableScanSettings;
    using RalviVik.DocumentContentProcessing;
    using RalviVik.Isolation;
    using RalviVik.Jobs;
    using RalviVik.Jobs.Config;
    using RalviVik.Jobs.Contract;
    using RalviVik.Tests.WafSettings;
    using RalviVik.WAFServices.Clients;
    using DocumentSourceType = RalviVik.WAFServices.DataContracts.Common.DocumentSourceType;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    using Xunit;

    /// <summary>
    /// The scanner application as far as it runs under Mono. 049's page images are made with WPF imaging (PresentationCore: its
    /// CreateImagesStep and DocumentProducer, whose IDocumentProducer returns a BitmapImage), which Mono lacks, so the
    /// test writes each page's source and embedded image as that step would; the steps after it are 049's own, joined as
    /// its DocumentProducer and ScanPreviewPageM join them: the recognition job from ProcessingJobFactory reads each page
    /// through the OCR service, RotateContentStep turns the words of a turned page, DocumentComposer makes the searchable
    /// PDF, and ScanPreviewPageM enqueues it as a web-scan job on the job manager. 049's classes are internal, so they are
    /// reached by reflection. The index templates load through 049's own retrieval model and config client.
    /// </summary>
    public class ScannerAppTests
    {
        /// <summary>
        /// Covers public and non-public, instance and static members, so the same flags find
        /// private methods, internal properties and static fields such as ocrServiceUrl, which is
        /// set with a null target.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// One page per line; the last word of each line (41001, 42002) is what the tests look for
        /// in the OCR output, the PDF text and the text layer.
        /// </summary>
        private static readonly string[] Lines = { "Invoice number 41001", "Invoice number 42002" };

        [Fact]
        public void ScannedPagesBecomeASearchablePdfQueuedAsAJob()
        {
            // The same URL is used below for the channel factory the preview model enqueues
            // through.
            var jobUrl = ProgramRunner.FreeUrl("RalviVik/JobManager");
            string ocrUrl;
            // The returned Stopper stops the OCR host when the using block ends, including when an
            // assertion fails.
            using (StartOcrService(out ocrUrl))
            {
                // The job manager stays open until the test run ends: closing a listener can crash Mono's WCF.
                JobManager.Instance.Open(jobUrl);
                // A fresh directory per run; each page gets a subdirectory named by its id, and
                // the directory is also handed to CreateRecognitionJob and Compose.
                var work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "scanner-" + Guid.NewGuid().ToString("N"))).FullName;
                var ocrClients = Internal("ImageProcessing.OcrClientFactory");
                // Running the static constructor now means the field's static initialization has
                // already happened when the next line overwrites it with the test's URL.
                RuntimeHelpers.RunClassConstructor(ocrClients.TypeHandle);
                ocrClients.GetField("ocrServiceUrl", Any).SetValue(null, ocrUrl);
                // The true argument lets Activator use a non-public constructor.
                var jobFactory = Activator.CreateInstance(Internal("ImageProcessing.ProcessingJobFactory"), true);
                // The document's ID and PageIDs later form the PageCollection passed to Compose.
                var document = new DocumentM { UsedConfigurationId = RalviVik.Desktop.Plugins.UI.Scanner.Common.Constants.DefaultIndexTemplateId };
                // The first page is turned a quarter, the second half round, after recognition, as the preview turns them.
                var turns = new[] { RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipNone };
                // Per page, where the number's centre should be after the page's turn, as
                // fractions of width and height.
                var expected = new PointF[Lines.Length];
                // For each line: write the page files, recognize, note where the word sits, then
                // turn the content; expected must be taken from the upright OCR result before
                // RotateContentStep changes it.
                var pages = Lines.Select((line, i) =>
                {
                    var id = Guid.NewGuid();
                    var pageDir = Directory.CreateDirectory(Path.Combine(work, id.ToString("N"))).FullName;
                    // The source image stays upright so OCR reads plain text; only the embedded
                    // image carries the turn, as a turned preview page would.
                    WritePage(Path.Combine(pageDir, "sourceImage.bmp"), line, ImageFormat.Bmp, RotateFlipType.RotateNoneFlipNone);
                    WritePage(Path.Combine(pageDir, "embeddedImage.jpg"), line, ImageFormat.Jpeg, turns[i]);
                    document.PageIDs.Add(id);
                    // OCR is enabled so the recognition step produces word boxes for the checks
                    // below.
                    var page = Call(jobFactory, "CreateRecognitionJob", new PageProperties(id, null, true, 0, 0), new ProcessingSettings { IsOcrEnabled = true }, work);
                    // Processing is started here; the recognition step's task is awaited on the
                    // following line.
                    Call(page, "StartProcessing");
                    ((Task)Get(page, "RecognitionStep")).Finish("a page's recognition");
                    // Each job holds one page, so its content file's first page is the one just
                    // read.
                    var content = DocumentContent.Load(((FileInfo)Get(page, "DocumentContentFile")).FullName).Pages[0];
                    // Single fails if the number is read zero times or more than once.
                    var word = content.Words.Single(w => w.Text == line.Split(' ').Last());
                    // Centre as a fraction of the page; a word with Left 300 and Width 200 on
                    // SizeX 1240 gives x = 400 / 1240 ≈ 0.32.
                    float x = (word.Left + word.Width / 2f) / content.SizeX, y = (word.Top + word.Height / 2f) / content.SizeY;
                    // A clockwise quarter turn maps (x, y) to (1 - y, x) and a half turn to (1 -
                    // x, 1 - y); a centre at (0.32, 0.13) on the first page is expected at (0.87,
                    // 0.32).
                    expected[i] = i == 0 ? new PointF(1 - y, x) : new PointF(1 - x, 1 - y);
                    // Turns the page's recognized words by the same turn as its embedded image, so
                    // the boxes match the picture the PDF will show.
                    Call(Activator.CreateInstance(Internal("ImageProcessing.Steps.RotateContentStep"), new FilesystemFacade()), "Execute", page, turns[i]);
                    return page;
                }).ToArray();

                var composer = Activator.CreateInstance(Internal("ImageProcessing.DocumentComposer"), true);
                // A static switch; without it Compose would not add the text layer that the Tj and
                // pdftotext checks read.
                composer.GetType().GetField("isSearchablePdfCreationEnabled", Any).SetValue(null, true);
                // Invoke needs an array of Compose's exact parameter type, HashedFileInfo[], which
                // an object[] is not, so a typed array is created and the page files are copied
                // into it.
                var images = Array.CreateInstance(Internal("ImageProcessing.HashedFileInfo"), pages.Length);
                Array.Copy(pages.Select(p => Get(p, "EmbeddedImageFile")).ToArray(), images, pages.Length);
                // Images and content files are passed in page order, so the first content file
                // belongs to the first image.
                var composed = (Document)Call(composer, "Compose", new PageCollection(document.ID, document.PageIDs, "Scan - Default #001"),
                    images, pages.Select(p => (FileInfo)Get(p, "DocumentContentFile")).ToArray(), work);

                // The document carries this TargetSystemId, and the job is later checked to carry
                // the same one.
                var target = new TargetSystem { Id = 1, TargetSystemId = new TargetSystemId { ServerUrl = "http://127.0.0.1", Organization = "Org", UserName = "scanner" } };
                // The user returned by the model's GetCurrentUserConfig delegate; its target
                // system list holds the target above.
                var user = new UserConfig { User = new WindowsUserInfo("S-1-5-21-1", "scanner"), TargetSystems = { target } };
                document.TargetSystemId = target.TargetSystemId;
                // Creates the model without running a constructor, so only the fields set next
                // hold values for EnqueueCreatedDocument.
                var model = FormatterServices.GetUninitializedObject(Internal("Pages.ScanPreviewPage.ScanPreviewPageM"));
                // Points the model at the job manager opened above over a basic HTTP binding.
                model.GetType().GetField("channelFactory", Any).SetValue(model, new ClientChannelFactory<IJobManagerChannel>(
                    new ChannelFactory<IJobManagerChannel>(new BasicHttpBinding(), new EndpointAddress(jobUrl))));
                model.GetType().GetField("GetCurrentUserConfig", Any).SetValue(model, new Func<UserConfig>(() => user));
                // Sends the composed PDF and its content to the job manager together with the
                // document's target system.
                Call(model, "EnqueueCreatedDocument", composed.DocumentFile, composed.DocumentContent, document);

                // The job manager took the PDF and its content.
                var job = JobManager.Instance.Jobs.Single(j => Path.GetFileName(j.Documents[0]) == composed.DocumentFile.Name);
                // The path of the PDF as the job manager holds it.
                var pdf = job.Documents[0];
                // The composed file is gone from where Compose wrote it, while the job holds a
                // file of the same name.
                Assert.False(File.Exists(composed.DocumentFile.FullName));
                Assert.Equal(target.TargetSystemId, job.TargetSystemId);
                // The job is marked as a web-scan document.
                Assert.Equal("WebScan", job.Parameters[Parameter.Keys.DocumentSource]);
                Assert.Contains(">pdf<", job.Parameters[Parameter.Keys.FileInfo]);
                // Import mode only reads the pages.
                using (var pdfDocument = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
                {
                    // One PDF page per scanned line.
                    Assert.Equal(2, pdfDocument.PageCount);
                    // Page 2's content stream as Windows-1252 text; the regex gathers each string
                    // shown with a Tj operator, and one of them must be 42002.
                    var text = Encoding.GetEncoding(1252).GetString(pdfDocument.Pages[1].Contents.CreateSingleContent().Stream.UnfilteredValue);
                    Assert.Contains("42002", Regex.Matches(text, @"\((.*?)\)\s*Tj").Cast<Match>().Select(m => m.Groups[1].Value));
                }

                // Each turned page keeps its number over the number in its turned image (in parts of the page's width and height).
                for (int i = 0; i < Lines.Length; i++)
                {
                    // pdftotext counts pages from 1, hence i + 1.
                    var found = WordCentre(pdf, i + 1, Lines[i].Split(' ').Last());
                    // Tolerance of 0.04 of the page, about 50 pixels on a 1240-pixel width.
                    Assert.True(Math.Abs(found.X - expected[i].X) < 0.04 && Math.Abs(found.Y - expected[i].Y) < 0.04, "page " + (i + 1) + ": " + found + " is not at " + expected[i]);
                }
            }
        }

        /// <summary>
        /// The scanner's own retrieval model loads a target system's templates (its active printer configurations for
        /// scanned documents, saved to the WAF settings stand-in) through 049's config client, after the built-in two; an
        /// unreachable target reports that the settings service is not available.
        /// </summary>
        [Fact]
        public void IndexTemplatesLoadThroughTheScannersOwnConfigClient()
        {
            // Disposing the fixture at the end of the block ends the settings server.
            using (var server = new SettingsServerFixture())
            {
                // The client's synchronous Login gives the session; saves go through the
                // interface's Begin/End pair, and End blocks until the save finishes.
                ISettingsService settings = server.NewClient();
                var session = ((SettingsServiceClient)settings).Login("admin", "secret", "Org");
                // Shared by both configurations: the sign config's SKI and the barcode zone are
                // what the loaded template reports as its certificate and barcode recognition.
                var business = new PrinterProcessDef
                {
                    Id = Guid.NewGuid(),
                    Configs = new ObservableCollection<ProcessConfig>
                    {
                        new SignActConfig { Certificate = new CertificateConfig { SKI = "0A1B" } },
                        new RecognizeActConfig { Body = new RecognitionBody { ZoneDefs = new ObservableCollection<ZoneDef> { new BarcodeZoneDef() } } },
                    },
                };
                // Scanner source and active, so it becomes a template; the Printer-source
                // configuration below is only asked for by name.
                var scan = new PrinterConfiguration { Header = new PrinterConfigurationHeader { Guid = Guid.NewGuid(), Name = "Invoices", SourceType = DocumentSourceType.Scanner, Active = true }, BusinessProcess = business };
                var print = new PrinterConfiguration { Header = new PrinterConfigurationHeader { Guid = Guid.NewGuid(), Name = "Letters", SourceType = DocumentSourceType.Printer, Active = true }, BusinessProcess = business };
                foreach (var configuration in new[] { scan, print })
                    settings.EndSavePrinterConfiguration(settings.BeginSavePrinterConfiguration(new SavePrinterConfigurationRequest(session, configuration, SaveFlags.New), null, null));

                // Builds a target whose settings service URL and server URL are the same, with the
                // credentials the server accepts.
                Func<string, TargetSystem> target = url => new TargetSystem
                {
                    TargetSystemId = new TargetSystemId { ServerUrl = url, Organization = "Org", UserName = "admin" },
                    ServiceUrls = new[] { new ServiceUrl { Name = ServiceNames.SettingsService, Url = url } },
                    Credentials = new RalviVik.Security.UserInfo { UserName = "admin", Password = "secret", Organization = "Org" },
                };
                var reachable = target(server.Url);
                // A fresh URL where this test starts no server.
                var unreachable = target(ProgramRunner.FreeUrl("Settings"));
                // UserConfig.Updater is static, so it is set to null again in finally.
                UserConfig.Updater = new Updater { CurrentUserConfig = new UserConfig { TargetSystems = { reachable, unreachable } } };
                try
                {
                    var retrieval = new IndexTemplatesRetrievalM();
                    // Receives either the loaded templates or the reported exception; TryTake
                    // waits up to 60 seconds for one of them.
                    var results = new BlockingCollection<object>();
                    retrieval.IndexTemplatesLoaded += (sender, e) => results.Add(e.IndexTemplates);
                    retrieval.ErrorOccured += (sender, e) => results.Add(e.Exception);
                    object result;

                    // Load reports its result through one of the two events.
                    retrieval.Load(reachable.TargetSystemId, reachable.LicenseInfo);
                    Assert.True(results.TryTake(out result, 60000));
                    var templates = Assert.IsAssignableFrom<System.Collections.Generic.IEnumerable<IndexTemplateM>>(result).ToList();
                    // The two built-in templates come first; Letters, with a Printer source, is
                    // not among them.
                    Assert.Equal(new[] { IndexTemplateM.DefaulTemplate.Name, IndexTemplateM.IdentificationTemplate.Name, "Invoices" }, templates.Select(t => t.Name));
                    var invoices = templates[2];
                    // The Hotfolder is the business process id followed by "(B)".
                    Assert.Equal((scan.Header.Guid, false, true, "0A1B", business.Id + "(B)"),
                        (invoices.ConfigurationId, invoices.IsOcrEnabled, invoices.IsBarcodeRecognitionEnabled, invoices.CertificateConfig.SKI, invoices.Hotfolder));
                    Assert.Equal("Invoices", retrieval.GetRefreshedIndexTemplateM(reachable.TargetSystemId, "Invoices", scan.Header.Guid).Name);
                    // Asking by name for a configuration that is not a scanner template throws.
                    Assert.Throws<ActivityMissingException>(() => retrieval.GetRefreshedIndexTemplateM(reachable.TargetSystemId, "Letters", print.Header.Guid));

                    // The same load against a target with no server reports that the settings
                    // service is not available.
                    retrieval.Load(unreachable.TargetSystemId, unreachable.LicenseInfo);
                    Assert.True(results.TryTake(out result, 60000));
                    Assert.IsType<SettingsServiceNotAvailableException>(result);
                }
                finally
                {
                    UserConfig.Updater = null;
                }
            }
        }

        /// <summary>
        /// A Scanner page closed as the plug-in's unload closes it (its model de-initialized) leaves the capture service's
        /// pages to the page opened after it: that page's scan through the capture client completes. 049's document
        /// producer needs WPF, so the closed page's model is joined to its acquisition model as its constructor joins them,
        /// and the new page is its acquisition model.
        /// </summary>
        [Fact]
        public void AfterAPageIsClosed_TheNextPageScans()
        {
            // The capture service's address on a free local port.
            var url = "http://127.0.0.1:" + ProgramRunner.FreePort() + "/CaptureService";
            // The host is given this process's id and the URL.
            using (var host = CaptureServiceHostTests.StartHost(Process.GetCurrentProcess().Id + " " + url))
            {
                var client = RalviVik.Wcf.ClientFactory.CreatePoxClient<ICaptureServiceClient>(url);
                CaptureServiceHostTests.WaitUntilUp(client, host);
                // Both page models reach the capture service through this singleton facade.
                CaptureServiceFacadeSingleton.Resolve(client);
                // A ConcurrentBag, because images can arrive on threads other than the test's.
                var pages = new ConcurrentBag<string>();
                EventHandler<AcquiredImage> collect = (sender, image) => pages.Add(image.Path);
                CaptureServiceFacadeSingleton.Instance.ImageAvailable += collect;
                try
                {
                    // Created without its constructor; only the acquisition model and converter
                    // are set, with the field names as the class spells them.
                    var closed = FormatterServices.GetUninitializedObject(Internal("Pages.ScanPreviewPage.ScanPreviewPageM"));
                    var closedAcquisition = new ImageAcquisitionM();
                    closed.GetType().GetField("imageAcquistionM", Any).SetValue(closed, closedAcquisition);
                    closed.GetType().GetField("pagePropertyConverter", Any).SetValue(closed, new ProcessingSettingsConverter());
                    // Binds the model's private handler to its acquisition model's ItemAcquired,
                    // as the constructor does.
                    closedAcquisition.ItemAcquired += (ItemAcquiredEventHandler)Delegate.CreateDelegate(typeof(ItemAcquiredEventHandler), closed, "imageAcquistionM_ItemAcquired");
                    // The step the plug-in's unload performs on the page.
                    Call(closed, "DeInitialize");

                    using (var opened = new ImageAcquisitionM())
                    {
                        // TrySetResult keeps the first answer only, so the first state change
                        // reported must already be Completed.
                        var result = new TaskCompletionSource<string>();
                        opened.ErrorOccured += (sender, e) => result.TrySetResult(e.Exception.Message);
                        opened.AcquisitionStateChanged += (sender, state) => result.TrySetResult(state.ToString());
                        // The test expects exactly one connected device.
                        var device = CaptureServiceFacadeSingleton.Instance.GetConnectedDevicesAsync().Finish("listing the devices").Single();
                        opened.BeginAcquisition(new ScanTemplateM(Guid.NewGuid()) { Name = "Default", DeviceInformation = device, Source = Source.Feeder, Mode = Mode.Simplex,
                            PaperFormat = PaperFormat.A5, Resolution = Resolution.DPI150, Chromaticity = Chromaticity.Grayscale });

                        Assert.Equal(AcquisitionState.Completed.ToString(), result.Task.Finish("the scan"));
                        // Two images arrived, so the closed page did not hold on to them.
                        Assert.Equal(2, pages.Count);
                    }
                }
                finally
                {
                    // Unsubscribe, clear the singleton, then shut down the host, so the facade no
                    // longer refers to the client.
                    CaptureServiceFacadeSingleton.Instance.ImageAvailable -= collect;
                    CaptureServiceFacadeSingleton.Clear();
                    client.InitiateShutDown();
                    // Each acquired image sits in its own directory, which is deleted with it.
                    foreach (var path in pages)
                        Directory.Delete(Path.GetDirectoryName(path), true);
                }
                // The host process must exit within 30 seconds of the shutdown.
                Assert.True(host.WaitForExit(30000));
            }
        }

        /// <summary>
        /// A scan profile saved to the settings file is loaded by the next session, and closing that session's page
        /// (which resets every profile to its last committed values before saving) stores the settings again.
        /// </summary>
        [Fact]
        public void ScanProfilesLoadedFromTheSettingsFileAreSavedAgainOnClose()
        {
            var work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "scanner-" + Guid.NewGuid().ToString("N"))).FullName;
            // A static path, pointed at the temporary directory so the test works on its own file.
            ScanSettingsSerializer.StorageFilePath = Path.Combine(work, "DWScannerSettingsStorage.xml");
            try
            {
                var profile = new ScanTemplateM { Name = "Invoices", Source = Source.Feeder, Mode = Mode.Simplex, Resolution = Resolution.DPI150,
                    DeviceInformation = new DeviceInformation("1", 1, 1, "Scanner", "Scanner", DeviceType.TWAINDEVICE),
                    DeviceCapabilities = new DeviceCapabilities(new[] { Source.Feeder }, new[] { Mode.Simplex }, new[] { Chromaticity.Grayscale }, new[] { PaperFormat.A4 }, null, new[] { Resolution.DPI150 }, false) };
                // Adding the profile through one settings instance is expected to write it to the
                // file that later sessions read.
                new PersistableScanSettings(new ScanSettingsSerializer()).ScanTemplateRepository.Add(profile);

                var next = new PersistableScanSettings(new ScanSettingsSerializer());
                // A second session reads the file back.
                next.Load();
                // Saves again with auto upload on and the loaded profile as the last used one.
                next.Persist(true, null, next.ScanTemplateRepository.GetTemplate(profile.ID));

                var after = new PersistableScanSettings(new ScanSettingsSerializer());
                // A third session shows what the second one stored.
                after.Load();
                Assert.Equal((true, profile.ID, "Invoices"), (after.IsAutoUploadEnabled, after.LastUsedScanTemplateID, after.ScanTemplateRepository.GetTemplate(profile.ID).Name));
            }
            finally
            {
                Directory.Delete(work, true);
            }
        }

        /// <summary>
        /// 031's OCR job reads a page that holds no properties (the case its null check is for) with no OCR settings, as
        /// CreateMissingOcrResults runs it for a persisted page. It runs where its app setting OcrServiceUrl names the service.
        /// </summary>
        [Fact]
        public void PdfProducersOcrJobReadsAPageWithoutProperties()
        {
            string ocrUrl;
            using (StartOcrService(out ocrUrl))
            {
                var work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "scanner-" + Guid.NewGuid().ToString("N"))).FullName;
                // The new AppDomain uses this file as its configuration, so the OCR job finds
                // OcrServiceUrl there.
                File.WriteAllText(Path.Combine(work, "app.config"), "<configuration><appSettings><add key=\"OcrServiceUrl\" value=\"" + ocrUrl + "\" /></appSettings></configuration>");
                WritePage(Path.Combine(work, "sourceImage.bmp"), Lines[0], ImageFormat.Bmp, RotateFlipType.RotateNoneFlipNone);
                var domain = AppDomain.CreateDomain("ocrjob", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Path.Combine(work, "app.config") });
                // SetData and GetData carry plain strings across the domain boundary.
                domain.SetData("image", Path.Combine(work, "sourceImage.bmp"));
                domain.DoCallBack(RunPdfProducersOcrJob);
                string result = (string)domain.GetData("result");
                // Unloading drops the domain and the assemblies it loaded.
                AppDomain.Unload(domain);
                // The fault is written first and then a space, so a page read without fault starts
                // with "None ".
                Assert.StartsWith("None ", result);
                Assert.Contains("41001", result);
            }
        }

        /// <summary>
        /// Runs inside the new AppDomain; a static method lets DoCallBack run it without
        /// marshalling an instance.
        /// </summary>
        private static void RunPdfProducersOcrJob()
        {
            var producer = typeof(RalviVik.Desktop.Scanner.PdfProducer.PageProperties).Assembly;
            var file = Activator.CreateInstance(producer.GetType("RalviVik.Desktop.Scanner.PdfProducer.Common.HashedFileInfo", true), new FileInfo((string)AppDomain.CurrentDomain.GetData("image")), null);
            // The page gets the image file and null where its properties go, the case the test is
            // about.
            var page = Activator.CreateInstance(producer.GetType("RalviVik.Desktop.Scanner.PdfProducer.PagePreparation.DocumentPage", true), file, null, 0);
            Call(Activator.CreateInstance(producer.GetType("RalviVik.Desktop.Scanner.PdfProducer.PageJobs.OcrJob", true), page), "Execute");
            var xml = (FileInfo)Get(page, "OcrResultXml");
            // The fault followed by the OCR result XML, or by nothing if no XML was written.
            AppDomain.CurrentDomain.SetData("result", Get(page, "OcrFault") + " " + (xml.Exists ? File.ReadAllText(xml.FullName) : ""));
        }

        /// <summary>
        /// Always reports itself loaded and ignores update subscribers, so the retrieval model sees
        /// only the user config the test sets.
        /// </summary>
        private class Updater : UserConfig.IUpdater
        {
            public bool IsLoaded { get { return true; } }
            public UserConfig CurrentUserConfig { get; set; }
            public TargetSystem CurrentTargetSystem { get { return CurrentUserConfig.CurrentTargetSystem; } }
            public event Action<UserConfig> UpdateAvailableEvent { add { } remove { } }
        }

        private static Type Internal(string name)
        {
            // The true argument throws on a wrong name instead of returning null.
            return typeof(DocumentM).Assembly.GetType("RalviVik.Desktop.Plugins.UI.Scanner." + name, true);
        }

        private static object Call(object target, string method, params object[] args)
        {
            // Looks the method up by name alone, so it suits only names the type does not
            // overload.
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        private static object Get(object target, string property)
        {
            return target.GetType().GetProperty(property, Any).GetValue(target);
        }

        private static void WritePage(string path, string line, ImageFormat format, RotateFlipType turn)
        {
            // 1240 × 1754 pixels at 150 dpi is an A4 page.
            using (var bitmap = new Bitmap(1240, 1754))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 40))
            {
                graphics.Clear(Color.White);
                graphics.DrawString(line, font, Brushes.Black, 100, 200);
                // Turning before saving; a quarter turn makes the bitmap 1754 × 1240.
                bitmap.RotateFlip(turn);
                bitmap.SetResolution(150, 150);
                bitmap.Save(path, format);
            }
        }

        /// <summary>Where the PDF's text layer puts a word of a page, in parts of the page's width and height (poppler's pdftotext).</summary>
        private static PointF WordCentre(string pdf, int page, string word)
        {
            // -bbox writes each word's box as XHTML, and "-" sends it to standard output.
            var info = new ProcessStartInfo("pdftotext", "-f " + page + " -l " + page + " -bbox \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            string boxes;
            using (var run = Process.Start(info))
            {
                boxes = run.StandardOutput.ReadToEnd();
                run.WaitForExit();
            }
            // Singleline lets .* cross lines from the page's size to the word's box.
            var box = Regex.Match(boxes, "width=\"([0-9.]+)\" height=\"([0-9.]+)\".*xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\" xMax=\"([0-9.]+)\" yMax=\"([0-9.]+)\">" + word + "<", RegexOptions.Singleline);
            Assert.True(box.Success, boxes);
            Func<int, float> value = group => float.Parse(box.Groups[group].Value, CultureInfo.InvariantCulture);
            // Box centre divided by page size; xMin 400 and xMax 500 on a width of 595 give 0.756,
            // with y measured from the top as in the image.
            return new PointF((value(3) + value(5)) / 2 / value(1), (value(4) + value(6)) / 2 / value(2));
        }

        /// <summary>The OCR service host (the README's example).</summary>
        private static IDisposable StartOcrService(out string serviceUrl)
        {
            string work;
            // The host's working directory is not needed here; only the URL and the host are kept.
            var host = RalviVik.Tests.OCR.OcrTests.StartServiceHost(out work, out serviceUrl);
            return new Stopper(() => RalviVik.Tests.OCR.OcrTests.StopServiceHost(host));
        }

        /// <summary>
        /// Runs the given action on Dispose, so a using block can stop the OCR host.
        /// </summary>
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
