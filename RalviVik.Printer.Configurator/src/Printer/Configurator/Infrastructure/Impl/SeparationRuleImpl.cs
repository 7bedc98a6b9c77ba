using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New SeparationRule objects get fresh identifiers and empty collections.
    /// </summary>
    public class SeparationRuleImpl : SeparationRuleFactoryImpl
    {
        public override SeparationRule Create()
        {
            var res = base.Create();
            res.ProcessDefForTailingDocument = ProcessDefReferenceFactory.Create();
            return res;
        }
    }
}
