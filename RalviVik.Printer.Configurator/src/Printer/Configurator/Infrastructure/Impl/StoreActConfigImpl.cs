using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New StoreActConfig objects get fresh identifiers and a file cabinet target, which the General page reads.
    /// </summary>
    public class StoreActConfigImpl : StoreActConfigFactoryImpl
    {
        public override StoreActConfig Create()
        {
            var res = base.Create();
            res.Id = Guid.NewGuid();
            res.Target = StoreActConfigTargetFactory.Create();
            res.Target.Item = FileCabinetTargetFactory.Create();
            return res;
        }
    }
}
