using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New FaceSample objects get fresh identifiers and empty collections.
    /// </summary>
    public class FaceSampleImpl : FaceSampleFactoryImpl
    {
        public override FaceSample Create()
        {
            var res = base.Create();
            res.Guid = Guid.NewGuid();
            return res;
        }
    }
}
