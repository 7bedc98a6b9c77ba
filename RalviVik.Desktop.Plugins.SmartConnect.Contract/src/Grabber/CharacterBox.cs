/*
 * One recognized character paired with the rectangle bounding it in the image.
 */
using System;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber
{
    public class CharacterBox
    {
        public Char Letter { get; set; }
        public DWRectangle BoundingBox { get; set; }
    }
}
