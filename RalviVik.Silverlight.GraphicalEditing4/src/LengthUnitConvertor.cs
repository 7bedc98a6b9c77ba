/*
 * Converts lengths between centimetres, millimetres, inches, twips and pixels, where pixels are
 * tied to physical units through a dots-per-inch resolution. ConvertToPix and ConvertFromPix go
 * through inches (2.54 cm, 25.4 mm or 1440 twips each) and scale by dpi. ConvertAbsToAbs converts
 * among cm, inches and twips with no resolution and hands pixel sources to ConvertFromPix. No
 * state is kept, so calls can come in any order. Units outside a method's switch raise
 * NotSupportedException, except in GetAbbreviation, which returns an empty string.
 */
using System;
using System.Globalization;
using System.Linq;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Provides methods to convert from one lenght unit to another.
    /// </summary>
    public class LengthUnitConvertor
    {
        /// <summary>
        /// Converts a value to its value in pix based on the given resolution.
        /// </summary>
        public static double ConvertToPix(LengthUnit sourceUnit, double value, double dpi)
        {
            // The value is first turned into inches and then multiplied by dpi: 2.54 cm at 150 dpi
            // is 1 inch, so 150 px, and 7500 twips gives 7500/1440*150 = 781.25 px. Both pixel
            // enum members pass through unchanged, ignoring dpi.
            switch (sourceUnit)
            {
                case LengthUnit.cms:
                    return value / 2.54 * dpi;
                case LengthUnit.Millimeter:
                    return value / 25.4 * dpi;
                case LengthUnit.inches:
                    return value * dpi;
                case LengthUnit.Pixel:
                case LengthUnit.pixels:
                    return value;
                case LengthUnit.twips:
                    return value * (1.0 / 1440.0) * dpi;
                default:
                    throw new NotSupportedException(string.Format("Not supported unit type {0}", sourceUnit.ToString()));
            }
        }

        /// <summary>
        /// Converts a value from pixels to its value in the given unit based on the given resolution.
        /// </summary>
        public static double ConvertFromPix(LengthUnit targetUnit, double pixels, double dpi)
        {
            // Inverse of ConvertToPix: pixels divided by dpi give inches, which are then scaled,
            // so 300 px at 150 dpi is 2 in, 5.08 cm, 50.8 mm or 2880 twips. A dpi of zero makes
            // the double division yield infinity, or NaN for zero pixels, instead of throwing.
            switch (targetUnit)
            {
                case LengthUnit.cms:
                    return pixels / dpi * 2.54;
                case LengthUnit.Millimeter:
                    return pixels / dpi * 25.4;
                case LengthUnit.inches:
                    return pixels / dpi;
                case LengthUnit.Pixel:
                case LengthUnit.pixels:
                    return pixels;
                case LengthUnit.twips:
                    return pixels / dpi * 1440;
                default:
                    throw new NotSupportedException(string.Format("Not supported unit type {0}", targetUnit.ToString()));
            }
        }

        /// <summary>
        /// Converts an absolute value to its value in another absolute unit.
        /// Supported units
        /// - cms
        /// - inches
        /// - twips
        /// 
        /// A source value in pixels is converted based on the resolution DPI.
        /// </summary>
        public static double ConvertAbsToAbs(LengthUnit sourceUnit, LengthUnit targetUnit, double value, double dpi = 150.0)
        {
            // An absolute source only reaches cms, inches or twips, so Millimeter on either side,
            // or a pixel target, throws unless the source is pixels. The dpi, 150 unless given,
            // matters only for a pixel source; for example 1 in gives 1440 twips, and 720 twips
            // gives 0.5 in or 1.27 cm.
            switch (sourceUnit)
            {
                case LengthUnit.Pixel:
                case LengthUnit.pixels:
                    return ConvertFromPix(targetUnit, value, dpi);
                case LengthUnit.cms:
                    switch (targetUnit)
                    {
                        case LengthUnit.cms:
                            return value;
                        case LengthUnit.inches:
                            return value / 2.54;
                        case LengthUnit.twips:
                            return value / 2.54 * 1440;
                        default:
                            throw new NotSupportedException(string.Format("Not supported target unit {0}", targetUnit.ToString()));
                    }
                case LengthUnit.inches:
                    switch (targetUnit)
                    {
                        case LengthUnit.cms:
                            return value * 2.54;
                        case LengthUnit.inches:
                            return value;
                        case LengthUnit.twips:
                            return value * 1440;
                        default:
                            throw new NotSupportedException(string.Format("Not supported target unit {0}", targetUnit.ToString()));
                    }
                case LengthUnit.twips:
                    switch (targetUnit)
                    {
                        case LengthUnit.cms:
                            return value / 1440 * 2.54;
                        case LengthUnit.inches:
                            return value / 1440;
                        case LengthUnit.twips:
                            return value;
                        default:
                            throw new NotSupportedException(string.Format("Not supported target unit {0}", targetUnit.ToString()));
                    }
                default:
                    throw new NotSupportedException(string.Format("Not supported source unit type {0}", sourceUnit.ToString()));
            }
        }

        public static LengthUnit GetLocaleUnit()
        {
            // Picks cms when the current region reports metric measurement and inches otherwise;
            // it never returns millimetres.
            if (RegionInfo.CurrentRegion.IsMetric)
                return LengthUnit.cms;

            return LengthUnit.inches;
        }

        public static string GetAbbreviation(LengthUnit unit)
        {
            // Millimeter has no case here, so it falls to the default and gets an empty string, as
            // does any other unlisted unit.
            switch (unit)
            {
                case LengthUnit.cms:
                    return "cm";
                case LengthUnit.inches:
                    return "in";
                case LengthUnit.Pixel:
                case LengthUnit.pixels:
                    return "px";
                case LengthUnit.twips:
                    return "twip";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Runs a chain of conversions at 150 dpi and keeps the results only in locals: 7500 by
        /// 9000 twips becomes 781.25 by 937.5 px, and the 100 by 200 px rectangle at (15, 10)
        /// becomes 960 by 1920 twips at (144, 96) before returning to pixels.
        /// </summary>
        public static void Test()
        {
            const double dpi = 150.0;
        	var area = new Area()
        	{
        		Unit = LengthUnit.twips,
        		Width = 7500.0,
        		Height = 9000.0
        	};
			var AreaInPix = area.ConvertAbsToPix(dpi);
			var AreaInPix2 =  new Area()
			{
				Width = AreaInPix.Width,
				Height = AreaInPix.Height,
				Unit = LengthUnit.pixels
			};
            var r1 = new MeasuredRectangle { Unit = LengthUnit.pixels, Width = 100, Height = 200, Top = 10, Left = 15 };
            var r2 = r1.ConvertPixToAbs(LengthUnit.twips, dpi);
            var fromTws = r2.ConvertAbsToPix(dpi);
            fromTws.Width -= 10;
            fromTws.Height -= 5;
            fromTws.Top += 10;
            fromTws.Left += 15;
            // The locale unit is cms or inches, and both are handled by the following
            // ConvertAbsToAbs to twips.
            var toPx = fromTws.ConvertPixToAbs(GetLocaleUnit(), dpi);
            var cm = toPx.ConvertAbsToAbs(LengthUnit.twips);
            cm = fromTws.ConvertPixToAbs(LengthUnit.twips, dpi);
        }
    }
}
