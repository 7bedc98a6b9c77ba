/*
 * New measured image bases start with a fresh Guid and JPG format. Their area object is present
 * right after creation, with zero width and height measured in millimeters.
 */
using System;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class MeasuredImageBaseImpl : RalviVik.WAFServices.DataContracts.Common.MeasuredImageBaseFactoryImpl
    {
        public override RalviVik.WAFServices.DataContracts.Common.MeasuredImageBase Create()
        {
            RalviVik.WAFServices.DataContracts.Common.MeasuredImageBase res = base.Create();
            res.Area = new RalviVik.WAFServices.DataContracts.Common.Area();
            res.Area.Width = 0;
            res.Area.Height = 0;
            res.Area.Unit = RalviVik.WAFServices.DataContracts.Common.LengthUnit.Millimeter;
            res.Format = RalviVik.WAFServices.DataContracts.Common.ImageFormat.JPG;
            res.Guid = Guid.NewGuid();
            return res;
        }
    }
}
