using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New Anchor objects get fresh identifiers and empty collections.
    /// </summary>
    public class AnchorImpl : AnchorFactoryImpl
    {
        public override Anchor Create()
        {
            var res = base.Create();
            res.Guid = Guid.NewGuid();
            res.BoundingBox = new MeasuredRectangle();
            return res;
        }
    }
}
