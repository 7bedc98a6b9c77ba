using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New StartIntellixActConfig objects get fresh identifiers and empty collections.
    /// </summary>
    public class StartIntellixActConfigImpl : StartIntellixActConfigFactoryImpl
    {
        public override StartIntellixActConfig Create()
        {
            var res = base.Create();
            res.Id = Guid.NewGuid();
            return res;
        }
    }
}
