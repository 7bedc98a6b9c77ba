// Stand-in for one TWAIN data source (a scanner driver): its capabilities (CAP_FEEDER, CAP_DUPLEX,
// ICAP_PIXELTYPE, ICAP_XRESOLUTION, ICAP_SUPPORTEDSIZES) and its native image transfer, here of
// generated pages: a white sheet with "Page N" written on it, of the requested size and resolution.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;

namespace TWAINDSM
{
    public enum PixelType { BlackWhite = 0, Gray = 1, Rgb = 2 }

    public enum SupportedSize { A3, A4, A5, Letter, Legal }

    public class DataSource
    {
        public DataSource(int id, string productName, string manufacturer)
        {
            Id = id;
            ProductName = productName;
            Manufacturer = manufacturer;
        }

        public int Id { get; private set; }
        public string ProductName { get; private set; }
        public string Manufacturer { get; private set; }

        public bool HasFlatbed { get { return true; } }
        public bool HasFeeder { get { return true; } }
        public bool CanDuplex { get { return true; } }
        public bool HasUserInterface { get { return false; } }
        public PixelType[] PixelTypes { get { return new[] { PixelType.BlackWhite, PixelType.Gray, PixelType.Rgb }; } }
        public int[] Resolutions { get { return new[] { 150, 200, 300, 600 }; } }
        public SupportedSize[] SupportedSizes { get { return new[] { SupportedSize.A4, SupportedSize.A5, SupportedSize.Letter, SupportedSize.Legal }; } }

        /// <summary>Sheets lying in the feeder; the flatbed always holds one.</summary>
        public int SheetsInFeeder { get; set; } = 2;

        /// <summary>Time one page takes to scan.</summary>
        public TimeSpan PageScanTime { get; set; } = TimeSpan.FromMilliseconds(300);

        /// <summary>
        /// Scans the next side: null when no sheet is left. A page is widthMm x heightMm at dpi,
        /// numbered from 1 across the whole transfer.
        /// </summary>
        public Bitmap TransferNext(bool useFeeder, bool duplex, double widthMm, double heightMm, int dpi, PixelType pixelType, int pageNumber)
        {
            int sheets = useFeeder ? SheetsInFeeder : 1;
            int sides = duplex ? 2 : 1;
            if (pageNumber > sheets * sides)
            {
                return null;
            }
            Thread.Sleep(PageScanTime);
            int width = (int)Math.Round(widthMm / 25.4 * dpi);
            int height = (int)Math.Round(heightMm / 25.4 * dpi);
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            bitmap.SetResolution(dpi, dpi);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 36, FontStyle.Bold))
            {
                graphics.Clear(Color.White);
                var ink = pixelType == PixelType.Rgb ? Brushes.DarkBlue : Brushes.Black;
                graphics.DrawString("Page " + pageNumber, font, ink, dpi / 2f, dpi / 2f);
            }
            return bitmap;
        }
    }
}
