/*
 * New measured images get a zero-size area in millimeters, JPG format and a fresh Guid, so callers
 * find an area object ready to fill in.
 */
using System;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class MeasuredImageImpl : RalviVik.WAFServices.DataContracts.Common.MeasuredImageFactoryImpl
    {
        public override RalviVik.WAFServices.DataContracts.Common.MeasuredImage Create()
        {
            RalviVik.WAFServices.DataContracts.Common.MeasuredImage res = base.Create();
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
