/*
 * Finds the same-coloured region around a start pixel with a breadth-first flood fill and reports
 * the region's bounding box in Result. Run visits pixels whose ARGB value exactly equals the start
 * pixel's. It widens the box with each visited pixel. It stops with true once the region grows
 * past a quarter of the image or the start lies outside the image. The extension turns a Rectangle
 * into a DWRectangle field by field.
 */
using System.Collections.Generic;
using System.Drawing;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    /// <summary>
    /// Point and shoot: fills the area of the clicked pixel's colour (a field's background) and takes
    /// its bounding box. Run returns true when the area grows beyond a quarter of the image, i.e. no
    /// enclosed field was hit.
    /// </summary>
    public class BoundingBoxFinder
    {
        private readonly Bitmap bmp;
        private readonly Point start;

        public BoundingBoxFinder(Bitmap bmp, Point start)
        {
            this.bmp = bmp;
            this.start = start;
            // A 1×1 box at the start, which stays the result when the start lies outside the
            // image.
            Result = new Rectangle(start, new Size(1, 1));
        }

        public Rectangle Result { get; private set; }

        public bool Run()
        {
            if (start.X < 0 || start.Y < 0 || start.X >= bmp.Width || start.Y >= bmp.Height)
            {
                return true;
            }
            // A 100×80 image gives a limit of 2000 pixels.
            int limit = bmp.Width * bmp.Height / 4;
            // Colours must match exactly; there is no tolerance.
            int color = bmp.GetPixel(start.X, start.Y).ToArgb();
            var seen = new HashSet<Point> { start };
            var open = new Queue<Point>();
            open.Enqueue(start);
            int left = start.X, top = start.Y, right = start.X, bottom = start.Y;
            while (open.Count > 0)
            {
                var p = open.Dequeue();
                left = System.Math.Min(left, p.X); right = System.Math.Max(right, p.X);
                top = System.Math.Min(top, p.Y); bottom = System.Math.Max(bottom, p.Y);
                // seen also counts queued pixels, so the stop can come before they are visited;
                // Result then holds the box reached so far.
                if (seen.Count > limit)
                {
                    // FromLTRB takes exclusive right and bottom edges, hence +1; a lone pixel at
                    // (5,5) gives a box at (5,5) of size 1×1.
                    Result = Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
                    return true;
                }
                // Four neighbours only, so pixels touching only diagonally are not joined.
                foreach (var n in new[] { new Point(p.X + 1, p.Y), new Point(p.X - 1, p.Y), new Point(p.X, p.Y + 1), new Point(p.X, p.Y - 1) })
                {
                    if (n.X >= 0 && n.Y >= 0 && n.X < bmp.Width && n.Y < bmp.Height && !seen.Contains(n) && bmp.GetPixel(n.X, n.Y).ToArgb() == color)
                    {
                        seen.Add(n);
                        open.Enqueue(n);
                    }
                }
            }
            Result = Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
            return false;
        }
    }

    public static class RectangleExtensions
    {
        public static DWRectangle ToDWRectangle(this Rectangle rect)
        {
            // Copies the position and size as they are; no units are converted.
            return new DWRectangle { Left = rect.Left, Top = rect.Top, Width = rect.Width, Height = rect.Height };
        }
    }
}
