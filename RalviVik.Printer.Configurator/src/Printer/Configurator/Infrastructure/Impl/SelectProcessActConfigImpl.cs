/*
 * Each new SelectProcessActConfig gets a new Id and a SelectedProcess reference from
 * ProcessDefReferenceFactory, so the reference is never null after creation.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New SelectProcessActConfig objects get fresh identifiers and empty collections.
    /// </summary>
    public class SelectProcessActConfigImpl : SelectProcessActConfigFactoryImpl
    {
        public override SelectProcessActConfig Create()
        {
            var res = base.Create();
            res.Id = Guid.NewGuid();
            // The reference comes from its factory and is not yet linked to any particular
            // process.
            res.SelectedProcess = ProcessDefReferenceFactory.Create();
            return res;
        }
    }
}
