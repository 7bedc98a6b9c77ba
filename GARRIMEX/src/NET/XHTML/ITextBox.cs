using System;

namespace GARRIMEX.NET.XHTML
{
    /// <summary>
    /// Box that holds rich text, with a border, a background and padding.
    /// </summary>
    public interface ITextBox : IDisposable
    {

        IRichText Content {
            get;
        }
        vert_alignment VertAlignment
        {
            set; get;
        }
        sx_color BackColor // alpha means opacity; RGB means color
        {
            set; get;
        }
        sx_color BorderColor // alpha means opacity; RGB means color
        {
            set; get;
        }
        double BorderThickness
        {
            set; get;
        }
        line_style BorderStyle
        {
            set; get;
        }
        /// <summary>
        /// Add border_mask bits together; 0xF draws all four sides.
        /// </summary>
        uint BorderMask		// border_mask_*
        {
            set; get;
        }
        double TextOpacity
        {
            set; get;
        }
        /// <summary>
        /// Padding is read-only here and is set through SetPadding.
        /// </summary>
        double PaddingL	// <-
        {
            get;
        }
        double PaddingT // <-
        {
            get;
        }
        double PaddingR // <-
        {
            get;
        }
        double PaddingB // <-
        {
            get;
        }

        /// <summary>
        /// Sets all four padding sides in a single call.
        /// </summary>
        void SetPadding(double l, double t, double r, double b);

        GARRIMEX.NET.Content.IAutoTextPattern GetAutoTextPattern(GARRIMEX.NET.Content.IAutoText pAutoText);

        /// <summary>
        /// Clockwise degrees from 0 to 359.
        /// </summary>
        uint TextAngle	// clockwise angle in degrees (0...359) for internal use, 0 (normal) or any angle for vertical only
        {
            set; get;
        }
    }
}
