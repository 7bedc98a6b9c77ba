using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New StoreActConfigTarget objects get fresh identifiers and empty collections.
    /// </summary>
    public class StoreActConfigTargetImpl : StoreActConfigTargetFactoryImpl
    {
        public override StoreActConfigTarget Create()
        {
            var res = base.Create();

            return res;
        }
    }
}
