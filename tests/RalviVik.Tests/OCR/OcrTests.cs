/*
 * Runs the OCR provider worker and the OCR service host as separate processes and talks to them
 * over WCF basic HTTP on free loopback URLs. TwoPageTiff writes a two-page greyscale TIFF byte by
 * byte, which both tests recognize. StartServiceHost gives the host a fresh work folder with a
 * copied settings file in which the provider URL is replaced by a free one. It returns only after
 * the host prints its prompt. StopServiceHost ends the host through standard input and kills it if
 * it does not exit.
 */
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
        private const string SecondPageLine = "Delivery note 67890";
        /// <summary>
        /// The executables, the settings file and the barcode image are all read from the test's
        /// base directory.
        /// </summary>
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A single zone on page 1 with Rectangle.Empty, passed to every call on the open document.
        /// </summary>
        private static readonly ZoneSettings[] WholePage = { new ZoneSettings(1, Rectangle.Empty, 1, null) };

        [Fact]
        public void ProviderWorkerReadsAPrintedLineAndEndsWithItsParent()
        {
            string url = ProgramRunner.FreeUrl("DwOCR/ProviderService");
            // A sleep process whose id the worker gets as its parent; killing it later must make
            // the worker exit.
            using (var parent = Process.Start(new ProcessStartInfo("sleep", "120") { UseShellExecute = false }))
            using (var worker = ProgramRunner.Start("RalviVik.OCR.Services.ProviderServiceConsole.exe", parent.Id + " " + url))
            {
                // The client connects only after the worker has printed a line containing
                // "listening".
                Assert.NotNull(worker.WaitForLine("listening"));
                var client = new ProviderServiceClient(new BasicHttpBinding(), new EndpointAddress(url));
                // InitProvider is called before GetText on the same client.
                client.InitProvider(Guid.NewGuid());

                // One zone per page; the result zones are expected in the same order, page 1 then
                // page 2.
                var pages = new[] { new ZoneSettings(1, Rectangle.Empty, 1, null), new ZoneSettings(2, Rectangle.Empty, 2, null) };
                var result = client.GetText(new LocalDocument(Guid.NewGuid(), TwoPageTiff()), pages);

                // Trim drops whitespace such as line ends around the recognized text.
                Assert.Equal(PrintedLine, result.ResultZones[0].Text.Trim());
                Assert.Equal(SecondPageLine, result.ResultZones[1].Text.Trim());
                parent.Kill();
                // The worker must end within 15 seconds of losing its parent.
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
                    string image = TwoPageTiff();

                    // Guid.Empty is passed in; the returned id names the open document for the
                    // following calls until CloseDocuments.
                    Guid id = ocr.OpenLocalDocument(new LocalDocument(Guid.Empty, image));
                    Assert.Contains(PrintedLine, ocr.GetTextOfOpenDocument(id, WholePage).ResultZones[0].Text);
                    Assert.Contains("12345", ocr.GetWordsOfOpenDocument(id, WholePage).ResultZones[0].ResultWords.Select(w => w.Text));
                    Assert.Equal(PrintedLine, ocr.GetLinesOfOpenDocument(id, WholePage).ResultZones[0].Lines.Single().Text);
                    ocr.CloseDocuments(new[] { id });

                    // The EAN-13 image ships with the tests under OCR/Data; exactly one Barcode
                    // element is expected.
                    var barcodes = ocr.GetBarcodeXml(new LocalDocument(Guid.Empty, Path.Combine(Bin, "OCR", "Data", "ean13.png")), 1, new BarcodeSettings());
                    Assert.Equal("4006381333931", barcodes.Result.Descendants("Barcode").Single().Value);

                    string enhanced = Path.Combine(work, "enhanced.png");
                    // The enhanced file name lies in the work folder, and the service must report
                    // that same path back and create the file.
                    Assert.Equal(enhanced, ocr.Enhance(new LocalDocument(Guid.Empty, image), new EnhanceSettings(Guid.Empty, false, true, false) { EnhancedFileName = enhanced }).FileName);
                    Assert.True(File.Exists(enhanced));

                    // Guid.Empty never named an open document, so the service must fault with an
                    // ExceptionInfo whose text contains InvalidDocument.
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
            // A new folder per run serves as the host's working directory, so the host reads the
            // copied settings file there.
            work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ocr-" + Guid.NewGuid())).FullName;
            // The fixed provider URL in the shipped settings is swapped for a free one, so runs do
            // not compete for port 9009.
            File.WriteAllText(Path.Combine(work, "OcrServiceSettings.xml"), File.ReadAllText(Path.Combine(Bin, "OcrServiceSettings.xml"))
                .Replace("http://127.0.0.1:9009/DwOCR/ProviderService", ProgramRunner.FreeUrl("DwOCR/ProviderService")));
            serviceUrl = ProgramRunner.FreeUrl("DwOCR/Service");
            var host = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "DWOCRService.exe") + "\" " + serviceUrl + " " + ProgramRunner.FreeUrl("DwOCR/Http"))
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = work
            });
            // The host is ready once it prints its "Press Enter" prompt.
            Assert.NotNull(host.WaitForLine("Press Enter"));
            return host;
        }

        internal static void StopServiceHost(Process host)
        {
            // One empty line answers the prompt and lets the host shut down; if it is still
            // running after 30 seconds, it is killed.
            host.StandardInput.WriteLine();
            if (!host.WaitForExit(30000))
            {
                host.Kill();
            }
        }

        /// <summary>
        /// A TIFF whose first page prints PrintedLine and whose second SecondPageLine: 8-bit grey, uncompressed, each
        /// page one strip (Mono's GDI+ writes no multi-page TIFF).
        /// </summary>
        private static string TwoPageTiff()
        {
            string file = Path.Combine(Path.GetTempPath(), "ocr-" + Guid.NewGuid() + ".tif");
            using (var writer = new BinaryWriter(File.Create(file)))
            {
                // TIFF header: "II" for little-endian byte order, then 42 as a 16-bit value.
                writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
                // link is where the offset of the next IFD must go: first in the header, later in
                // the previous IFD's trailer. Zero is written there until a page patches it.
                long link = writer.BaseStream.Position;
                writer.Write(0);
                foreach (string line in new[] { PrintedLine, SecondPageLine })
                {
                    // Each page is 1400 × 200, i.e. 280000 grey bytes, one byte per pixel.
                    int width = 1400, height = 200;
                    var grey = new byte[width * height];
                    using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
                    {
                        using (var graphics = Graphics.FromImage(bitmap))
                        using (var font = new Font(FontFamily.GenericSansSerif, 40))
                        {
                            graphics.Clear(Color.White);
                            graphics.DrawString(line, font, Brushes.Black, 40, 60);
                        }
                        // LockBits gives the raw rows; each row is Stride bytes long, which can be
                        // more than width × 3.
                        var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, bitmap.PixelFormat);
                        var rgb = new byte[data.Stride * height];
                        System.Runtime.InteropServices.Marshal.Copy(data.Scan0, rgb, 0, rgb.Length);
                        bitmap.UnlockBits(data);
                        // The first byte of each 24-bit pixel is kept. Black text on white has
                        // equal channels, so one channel is the grey value. For example, i = 1401
                        // is row 1, column 1, read from byte Stride + 3.
                        for (int i = 0; i < grey.Length; i++)
                            grey[i] = rgb[(i / width) * data.Stride + (i % width) * 3];
                    }
                    // The strip offset is recorded before the pixels are written, for tag 273.
                    int strip = (int)writer.BaseStream.Position;
                    writer.Write(grey);
                    // The IFD follows the pixel data. The writer jumps back to patch the pending
                    // link with the IFD's offset, then returns to the IFD's position.
                    int ifd = (int)writer.BaseStream.Position;
                    writer.Seek((int)link, SeekOrigin.Begin);
                    writer.Write(ifd);
                    writer.Seek(ifd, SeekOrigin.Begin);
                    // Width, length, 8 bits, no compression, black is zero, strip offset, 1 sample, rows per strip, strip bytes.
                    var tags = new[] { 256, 4, width, 257, 4, height, 258, 3, 8, 259, 3, 1, 262, 3, 1, 273, 4, strip, 277, 3, 1, 278, 4, height, 279, 4, grey.Length };
                    // The entry count is 27 / 3 = 9.
                    writer.Write((short)(tags.Length / 3));
                    for (int i = 0; i < tags.Length; i += 3)
                    {
                        writer.Write((short)tags[i]);
                        writer.Write((short)tags[i + 1]);
                        // Each entry holds one value. The value is written as 4 bytes, so for a
                        // SHORT in little-endian order it occupies the first two bytes of the
                        // field.
                        writer.Write(1);
                        writer.Write(tags[i + 2]);
                    }
                    // The next-IFD offset stays 0, ending the chain, unless another page patches
                    // it.
                    link = writer.BaseStream.Position;
                    writer.Write(0);
                }
            }
            return file;
        }
    }
}
