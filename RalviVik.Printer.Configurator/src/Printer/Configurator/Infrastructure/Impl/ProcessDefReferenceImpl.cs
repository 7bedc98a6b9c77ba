using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New ProcessDefReference objects get fresh identifiers and empty collections.
    /// </summary>
    public class ProcessDefReferenceImpl : ProcessDefReferenceFactoryImpl
    {
        public override ProcessDefReference Create()
        {
            var res = base.Create();
            res.Id = Guid.NewGuid();
            return res;
        }
    }
}
