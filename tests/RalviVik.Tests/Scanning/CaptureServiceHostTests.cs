/*
 * Starts the capture service host executable as a separate process under a virtual display and
 * reaches it through a POX client wrapped by the facade singleton the scanner plug-in uses. The
 * main test lists the single device, reads its capabilities, runs a simplex scan and a cancelled
 * duplex scan while collecting ImageAvailable pages, and provokes a device-not-connected fault
 * through the acquisition model. It then asks the host to shut down and waits for the process to
 * exit. The facade is resolved only after WaitUntilUp returns.
 */
namespace RalviVik.Tests.Scanning
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;
    using RalviVik.Desktop.CaptureService.Client;
    using RalviVik.Desktop.CaptureService.Contract;
    using RalviVik.Desktop.CaptureService.Contract.Interfaces;
    using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
    using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;
    using Xunit;

    /// <summary>The capture service host 041 serves the TWAIN stand-in through the client 049 uses, and outlives a fault.</summary>
    public class CaptureServiceHostTests
    {
        private const string HostExe = "RalviVik.Desktop.CaptureService.Host.exe";

        [Fact]
        public void HostListsCapabilitiesAcquiresCancelsAndShutsDownWhenAsked()
        {
            // A free port keeps this host from colliding with other listeners.
            var url = "http://127.0.0.1:" + ProgramRunner.FreePort() + "/CaptureService";
            var output = Path.Combine(Path.GetTempPath(), "scanning-" + Guid.NewGuid().ToString("N"));
            using (var host = StartHost(Process.GetCurrentProcess().Id + " " + url))
            {
                var client = RalviVik.Wcf.ClientFactory.CreatePoxClient<ICaptureServiceClient>(url);
                WaitUntilUp(client, host);
                CaptureServiceFacadeSingleton.Resolve(client);
                var facade = CaptureServiceFacadeSingleton.Instance;

                // Single asserts exactly one connected device.
                var device = facade.GetConnectedDevicesAsync().Finish("listing the devices").Single();
                var capabilities = facade.GetCapabilitiesAsync(device).Finish("reading the capabilities");
                Assert.Contains(Source.Feeder, capabilities.Sources);
                Assert.Contains(Resolution.DPI150, capabilities.Resolutions);

                var images = new List<AcquiredImage>();
                var first = new ManualResetEventSlim();
                // The lock guards the list in case ImageAvailable is raised on another thread;
                // first is signalled by the first page.
                EventHandler<AcquiredImage> collect = (s, image) => { lock (images) images.Add(image); first.Set(); };
                facade.ImageAvailable += collect;
                try
                {
                    var properties = new AcquisitionProperties { Source = Source.Feeder, Mode = Mode.Simplex, PaperFormat = PaperFormat.A5,
                        Resolution = Resolution.DPI150, Chromaticity = Chromaticity.Grayscale, OutputPath = output };
                    facade.AcquireAsync(device, properties).Finish("the simplex scan");
                    // A simplex scan delivered two pages with TotalOrdinal numbered from 1.
                    Assert.Equal(new[] { 1, 2 }, images.Select(i => i.TotalOrdinal));
                    // 049 takes the page id from the page's folder and reads the page at {OutputPath}/{id:N}/sourceImage.bmp.
                    Assert.Equal(Path.Combine(output, Guid.Parse(new FileInfo(images[1].Path).Directory.Name).ToString("N"), "sourceImage.bmp"), images[1].Path);
                    using (var page = new Bitmap(images[1].Path))
                    {
                        // A5 at 150 dpi gives these pixels: 148 mm / 25.4 × 150 ≈ 874 wide and 210
                        // mm / 25.4 × 150 ≈ 1240 high.
                        Assert.Equal(new Size(874, 1240), page.Size);
                    }

                    // Duplex gives four sides; a cancel after the first ends the scan with the sheet in hand.
                    images.Clear();
                    // Clearing and resetting first ensures that only duplex pages count and that
                    // the wait below sees a new first page.
                    first.Reset();
                    properties.Mode = Mode.Duplex;
                    var scan = facade.AcquireAsync(device, properties);
                    Assert.True(first.Wait(TimeSpan.FromSeconds(30)));
                    facade.CancelAcquisitionAsync().Finish("the cancel");
                    scan.Finish("the cancelled duplex scan");
                    // At least the side that ended the wait has arrived, and the cancel keeps the
                    // count below the four sides of a full duplex sheet.
                    Assert.InRange(images.Count, 1, 3);

                    // A device that is not there: the scanner app's acquisition model gets the host's localized fault,
                    // and the host goes on answering.
                    using (var acquisition = new ImageAcquisitionM(facade))
                    {
                        var failure = new TaskCompletionSource<string>();
                        // TrySetResult keeps the first error message, so a repeated error cannot
                        // throw.
                        acquisition.ErrorOccured += (s, e) => failure.TrySetResult(e.Exception.Message);
                        acquisition.BeginAcquisition(new ScanTemplateM { Name = "Ghost",
                            DeviceInformation = new DeviceInformation("ghost", 9000, 9000, "Ghost Scanner 9000", "Ghost Scanner 9000", device.DeviceType) });
                        Assert.True(failure.Task.Wait(TimeSpan.FromSeconds(60)));
                        Assert.Equal("The device Ghost Scanner 9000 is not connected.", failure.Task.Result);
                    }
                    // The host still answers after the fault.
                    Assert.True(client.IsUpAndRunning());
                }
                finally
                {
                    facade.ImageAvailable -= collect;
                    // Clearing the singleton lets another test resolve it with its own client.
                    CaptureServiceFacadeSingleton.Clear();
                    client.InitiateShutDown();
                }
                // The host gets 30 seconds to exit after the shutdown request.
                Assert.True(host.WaitForExit(30000), "the host did not end after InitiateShutDown");
            }
            // The output folder is deleted only after the using block has disposed the Process
            // object.
            Directory.Delete(output, true);
        }

        [Fact]
        public void HostRefusesAWrongArgumentCount()
        {
            string error;
            // Passing only one argument makes the host print its argument-count message, which the
            // test reads from its output.
            var output = ProgramRunner.Run(HostExe, "1234", out error);
            Assert.Contains("Wrong number of arguments detected.", output);
        }

        /// <summary>The README's start: the hidden TWAIN window needs a display, so Xvfb gives one.</summary>
        internal static Process StartHost(string arguments)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HostExe);
            // The -a option makes xvfb-run choose a free display number, and the exe runs under
            // mono.
            var info = new ProcessStartInfo("xvfb-run", "-a mono \"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
            };
            return Process.Start(info);
        }

        internal static void WaitUntilUp(ICaptureServiceClient client, Process host)
        {
            // Polls every 250 ms for up to 60 seconds. Exceptions are swallowed only while the
            // host process is alive, so a host that has exited fails the test with the client's
            // exception instead of waiting out the timeout.
            var started = Stopwatch.StartNew();
            while (started.Elapsed < TimeSpan.FromSeconds(60))
            {
                try
                {
                    if (client.IsUpAndRunning())
                    {
                        return;
                    }
                }
                catch (Exception) when (!host.HasExited && started.Elapsed < TimeSpan.FromSeconds(60))
                {
                }
                Thread.Sleep(250);
            }
            throw new TimeoutException("the capture service host did not come up");
        }

    }
}
