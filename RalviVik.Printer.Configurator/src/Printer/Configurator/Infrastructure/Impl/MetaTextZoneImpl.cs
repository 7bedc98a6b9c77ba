using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New MetaTextZone objects get fresh identifiers and empty collections.
    /// </summary>
    public class MetaTextZoneImpl : MetaTextZoneFactoryImpl
    {
        public override MetaTextZone Create()
        {
            var res = base.Create();
            res.Guid = Guid.NewGuid();
            res.BoundingBox = new MeasuredRectangle();
            return res;
        }
    }
}
