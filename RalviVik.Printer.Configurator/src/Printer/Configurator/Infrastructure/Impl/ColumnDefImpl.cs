using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New ColumnDef objects get fresh identifiers and empty collections.
    /// </summary>
    public class ColumnDefImpl : ColumnDefFactoryImpl
    {
        public override ColumnDef Create()
        {
            var res = base.Create();
            res.Guid = Guid.NewGuid();
            return res;
        }
    }
}
