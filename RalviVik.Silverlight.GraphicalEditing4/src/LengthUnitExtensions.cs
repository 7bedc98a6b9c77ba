/*
 * Extends Area, Distance and MeasuredRectangle with unit conversions that apply the
 * LengthUnitConvertor formulas to each measured field in turn and return a new object labelled
 * with the result unit, leaving the source untouched. The AbsToPix methods read the unit from the
 * source, the PixToAbs methods treat the source numbers as pixels without reading its Unit, and
 * ConvertAbsToAbs takes no resolution. Convert inspects source and target units and routes to one
 * of these, so callers need not know the units ahead.
 */
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public static class LengthUnitExtensions
    {
        /// <summary>
        /// Width and height are converted separately with the source's own unit; the result is
        /// always labelled pixels, even when the source used Pixel.
        /// </summary>
        public static Area ConvertAbsToPix(this Area source, double dpi)
        {
            return new Area
                       {
                           Width = LengthUnitConvertor.ConvertToPix(source.Unit, source.Width, dpi),
                           Height = LengthUnitConvertor.ConvertToPix(source.Unit, source.Height, dpi),
                           Unit = LengthUnit.pixels
                       };
        }

        /// <summary>
        /// Source numbers are read as pixels regardless of source.Unit, and the result takes
        /// targetUnit.
        /// </summary>
        public static Area ConvertPixToAbs(this Area source, LengthUnit targetUnit, double dpi)
        {
            return new Area
                       {
                           Width = LengthUnitConvertor.ConvertFromPix(targetUnit, source.Width, dpi),
                           Height = LengthUnitConvertor.ConvertFromPix(targetUnit, source.Height, dpi),
                           Unit = targetUnit
                       };
        }

        public static Distance ConvertAbsToPix(this Distance source, double dpi)
        {
            return new Distance
            {
                Length = LengthUnitConvertor.ConvertToPix(source.Unit, source.Length, dpi),
                Unit = LengthUnit.pixels
            };
        }

        public static Distance ConvertPixToAbs(this Distance source, LengthUnit targetUnit, double dpi)
        {
            return new Distance
            {
                Length = LengthUnitConvertor.ConvertFromPix(targetUnit, source.Length, dpi),
                Unit = targetUnit
            };
        }

        /// <summary>
        /// Top and Left use the same factor as the size, so at 150 dpi a 1 in offset becomes 150 px
        /// just like a 1 in width.
        /// </summary>
        public static MeasuredRectangle ConvertAbsToPix(this MeasuredRectangle source, double dpi)
        {
            MeasuredRectangle targetRectangle = new MeasuredRectangle();
            targetRectangle.Width = LengthUnitConvertor.ConvertToPix(source.Unit, source.Width, dpi);
            targetRectangle.Height = LengthUnitConvertor.ConvertToPix(source.Unit, source.Height, dpi);
            targetRectangle.Top = LengthUnitConvertor.ConvertToPix(source.Unit, source.Top, dpi);
            targetRectangle.Left = LengthUnitConvertor.ConvertToPix(source.Unit, source.Left, dpi);
            targetRectangle.Unit = LengthUnit.pixels;
            return targetRectangle;
        }

        public static MeasuredRectangle ConvertPixToAbs(this MeasuredRectangle source, LengthUnit targetUnit, double dpi)
        {
            MeasuredRectangle targetRectangle = new MeasuredRectangle();
            targetRectangle.Width = LengthUnitConvertor.ConvertFromPix(targetUnit, source.Width, dpi);
            targetRectangle.Height = LengthUnitConvertor.ConvertFromPix(targetUnit, source.Height, dpi);
            targetRectangle.Top = LengthUnitConvertor.ConvertFromPix(targetUnit, source.Top, dpi);
            targetRectangle.Left = LengthUnitConvertor.ConvertFromPix(targetUnit, source.Left, dpi);
            targetRectangle.Unit = targetUnit;
            return targetRectangle;
        }

        /// <summary>
        /// No dpi is passed, so a pixel-unit source would be converted with the 150 dpi default of
        /// LengthUnitConvertor.ConvertAbsToAbs; Convert avoids this by sending pixel sources to
        /// ConvertPixToAbs.
        /// </summary>
        public static MeasuredRectangle ConvertAbsToAbs(this MeasuredRectangle source, LengthUnit targetUnit)
        {
            MeasuredRectangle targetRectangle = new MeasuredRectangle();
            targetRectangle.Width = LengthUnitConvertor.ConvertAbsToAbs(source.Unit, targetUnit, source.Width);
            targetRectangle.Height = LengthUnitConvertor.ConvertAbsToAbs(source.Unit, targetUnit, source.Height);
            targetRectangle.Top = LengthUnitConvertor.ConvertAbsToAbs(source.Unit, targetUnit, source.Top);
            targetRectangle.Left = LengthUnitConvertor.ConvertAbsToAbs(source.Unit, targetUnit, source.Left);
            targetRectangle.Unit = targetUnit;
            return targetRectangle;
        }

        /// <summary>
        /// Reuses the rectangle routing by treating the area as a rectangle at origin (0, 0) and
        /// keeping only the converted width and height.
        /// </summary>
        public static Area Convert(this Area area, LengthUnit targetUnit, double resolutionDpi)
        {
            var sourceRectangle = new MeasuredRectangle { Width = area.Width, Height = area.Height, Top = 0, Left = 0, Unit = area.Unit };
            var convertedRectangle = Convert(sourceRectangle, targetUnit, resolutionDpi);
            return new Area { Unit = targetUnit, Width = convertedRectangle.Width, Height = convertedRectangle.Height };
        }

        public static MeasuredRectangle Convert(this MeasuredRectangle rectangle, LengthUnit targetUnit, double resolutionDpi)
        {
            // Pixel-to-pixel is a plain copy that keeps the source's spelling of the pixel unit
            // and ignores the resolution; otherwise a pixel side selects a dpi-based path, and
            // only two absolute units reach ConvertAbsToAbs, where Millimeter on either side
            // throws.
            if ((rectangle.Unit == LengthUnit.pixels || rectangle.Unit == LengthUnit.Pixel) && (targetUnit == LengthUnit.pixels || targetUnit == LengthUnit.Pixel))
            {
                return new MeasuredRectangle { Unit = rectangle.Unit, Top = rectangle.Top, Left = rectangle.Left, Width = rectangle.Width, Height = rectangle.Height };
            }
            else if (rectangle.Unit == LengthUnit.pixels || rectangle.Unit == LengthUnit.Pixel)
            {
                return rectangle.ConvertPixToAbs(targetUnit, resolutionDpi);
            }
            else if (targetUnit == LengthUnit.pixels || targetUnit == LengthUnit.Pixel)
            {
                // The result is labelled pixels even when Pixel was requested.
                return rectangle.ConvertAbsToPix(resolutionDpi);
            }

            return rectangle.ConvertAbsToAbs(targetUnit);
        }
    }
}
