/*
 * Opens the TWAIN data source manager and translates between its sources and the capture
 * contract's devices, capabilities and images. Handle must be set before Initialize. Initialize
 * must run before the device methods, which use the manager. MainForm must be set before Acquire,
 * which runs the whole transfer loop on that form's thread. Each page is saved to disk, optionally
 * hashed, and passed to the caller's callback as it arrives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Form = System.Windows.Forms.Form;
using MethodInvoker = System.Windows.Forms.MethodInvoker;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;
using RalviVik.Desktop.Logging;
using TWAINDSM;

namespace RalviVik.Desktop.CaptureService.Twain
{
    /// <summary>
    /// Reaches the scanners through the TWAIN data source manager, opened against the hidden window;
    /// transfers run on that window's thread.
    /// </summary>
    public static class ImagingComponent
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(ImagingComponent));
        /// <summary>
        /// Null until Initialize and again after Dispose, which is what IsInitialized reports.
        /// </summary>
        private static DataSourceManager manager;

        public static Form MainForm { get; set; }

        public static IntPtr Handle { get; set; }

        public static bool IsInitialized
        {
            get { return manager != null; }
        }

        public static void Initialize()
        {
            manager = DataSourceManager.Open(Handle);
            logger.Info("TWAIN data source manager opened, {0} source(s).", manager.GetSources().Count);
        }

        public static void Dispose()
        {
            if (manager != null)
            {
                // Closing before clearing the field makes a second Dispose do nothing.
                manager.Close();
                manager = null;
            }
        }

        public static DeviceInformation[] GetConnectedDevices(DeviceFamily family)
        {
            // Families other than ALL and TWAIN get an empty array without touching the manager.
            if (family != DeviceFamily.ALL && family != DeviceFamily.TWAIN)
            {
                return new DeviceInformation[0];
            }
            // FindSource later finds a source by comparing its Id with the device's ComposedID.
            return manager.GetSources()
                .Select(s => new DeviceInformation(s.ProductName, s.Id, s.Id, s.ProductName, s.Manufacturer + " " + s.ProductName, DeviceType.TWAINDEVICE))
                .ToArray();
        }

        public static DeviceCapabilities GetCapabilities(DeviceInformation device)
        {
            var source = FindSource(device);
            var sources = new List<Source>();
            if (source.HasFlatbed) sources.Add(Source.Flatbed);
            if (source.HasFeeder) sources.Add(Source.Feeder);
            // Simplex is always offered; duplex only when the source reports it.
            var modes = new List<Mode> { Mode.Simplex };
            if (source.CanDuplex) modes.Add(Mode.Duplex);
            // Any pixel type other than Rgb and Gray is reported as BlackWhite.
            var chromaticities = source.PixelTypes.Select(p => p == PixelType.Rgb ? Chromaticity.Color : p == PixelType.Gray ? Chromaticity.Grayscale : Chromaticity.BlackWhite).ToArray();
            // Sizes map to PaperFormat by name; Enum.Parse throws if a size has no member with the
            // same name.
            var formats = source.SupportedSizes.Select(s => (PaperFormat)Enum.Parse(typeof(PaperFormat), s.ToString())).ToArray();
            // A resolution that Resolution does not define is dropped rather than cast.
            var resolutions = source.Resolutions.Where(r => Enum.IsDefined(typeof(Resolution), r)).Select(r => (Resolution)r).ToArray();
            return new DeviceCapabilities(sources.ToArray(), modes.ToArray(), chromaticities, formats, null, resolutions, source.HasUserInterface);
        }

        /// <summary>
        /// Transfers page after page on the hidden window's thread until the source has no sheet left
        /// or isCanceled says stop; each page is written as a BMP into a folder of its own under
        /// OutputPath and handed to imageAcquired. The folder's name is the page id and the file is the
        /// page's source image, as the Scanner app's document producer reads them: {OutputPath}/{id:N}/sourceImage.bmp.
        /// </summary>
        public static void Acquire(DeviceInformation device, AcquisitionProperties properties, Action<AcquiredImage> imageAcquired, Func<bool> isCanceled)
        {
            // Looked up before switching threads, so an unknown device throws
            // InvalidOperationException before any transfer.
            var source = FindSource(device);
            // Invoke runs the delegate on the form's thread and waits for it. Acquire therefore
            // returns only after the last page, and an exception in the loop reaches the caller.
            MainForm.Invoke((MethodInvoker)delegate
            {
                bool duplex = properties.Mode == Mode.Duplex;
                // Unspecified becomes 200 dpi; any other Resolution value is used directly as the
                // dots per inch.
                int dpi = properties.Resolution == Resolution.Unspecified ? 200 : (int)properties.Resolution;
                double width, height;
                GetPaperSize(properties, out width, out height);
                var pixelType = properties.Chromaticity == Chromaticity.Color ? PixelType.Rgb
                    : properties.Chromaticity == Chromaticity.Grayscale ? PixelType.Gray : PixelType.BlackWhite;
                int front = 0, back = 0;
                // Cancelation is checked before each transfer, never during one.
                for (int page = 1; !isCanceled(); page++)
                {
                    // A null bitmap means the source has no sheet left.
                    using (var bitmap = source.TransferNext(properties.Source == Source.Feeder, duplex, width, height, dpi, pixelType, page))
                    {
                        if (bitmap == null)
                        {
                            break;
                        }
                        // In duplex, odd pages are fronts and even pages are backs. Pages 1 to 4
                        // give Ordinal 1, 1, 2, 2 with TotalOrdinal 1 to 4; in simplex every page
                        // is a front.
                        bool isFront = !duplex || page % 2 == 1;
                        // A null OutputPath falls back to the temp folder; each page gets a new
                        // folder named by a Guid without hyphens.
                        var folder = Path.Combine(properties.OutputPath ?? Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                        Directory.CreateDirectory(folder);
                        var path = Path.Combine(folder, "sourceImage.bmp");
                        bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                        var image = new AcquiredImage
                        {
                            Path = path,
                            IsFrontPage = isFront,
                            TotalOrdinal = page,
                            Ordinal = isFront ? ++front : ++back
                        };
                        if (properties.CreateSecureImage)
                        {
                            using (var sha = SHA256.Create())
                            using (var stream = File.OpenRead(path))
                            {
                                image.Hash = sha.ComputeHash(stream);
                            }
                        }
                        logger.Debug("Page {0} acquired to {1}.", page, path);
                        // The callback runs on the form's thread, inside the bitmap's using block.
                        imageAcquired(image);
                    }
                }
            });
        }

        private static DataSource FindSource(DeviceInformation device)
        {
            // Takes the first source whose Id matches.
            var source = manager.GetSources().FirstOrDefault(s => s.Id == device.ComposedID);
            if (source == null)
            {
                throw new InvalidOperationException("The device " + device.Name + " is not connected.");
            }
            return source;
        }

        /// <summary>The paper in millimetres, turned for landscape.</summary>
        private static void GetPaperSize(AcquisitionProperties properties, out double width, out double height)
        {
            switch (properties.PaperFormat)
            {
                case PaperFormat.A3: width = 297; height = 420; break;
                case PaperFormat.A5: width = 148; height = 210; break;
                case PaperFormat.Letter: width = 215.9; height = 279.4; break;
                case PaperFormat.Legal: width = 215.9; height = 355.6; break;
                case PaperFormat.Ledger: width = 279.4; height = 431.8; break;
                case PaperFormat.HalfLetter: width = 139.7; height = 215.9; break;
                // Custom without an ImageSize falls through to the default size.
                case PaperFormat.Custom when properties.ImageSize != null:
                    width = properties.ImageSize.Width; height = properties.ImageSize.Height; break;
                default: width = 210; height = 297; break;
            }
            // Landscape swaps the sides; A5 becomes 210 wide by 148 high.
            if (properties.Orientation == Orientation.Landscape)
            {
                var turned = width;
                width = height;
                height = turned;
            }
        }
    }
}
