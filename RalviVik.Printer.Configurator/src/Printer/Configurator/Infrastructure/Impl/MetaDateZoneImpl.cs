using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New MetaDateZone objects get fresh identifiers and empty collections.
    /// </summary>
    public class MetaDateZoneImpl : MetaDateZoneFactoryImpl
    {
        public override MetaDateZone Create()
        {
            var res = base.Create();
            res.Guid = Guid.NewGuid();
            res.BoundingBox = new MeasuredRectangle();
            return res;
        }
    }
}
