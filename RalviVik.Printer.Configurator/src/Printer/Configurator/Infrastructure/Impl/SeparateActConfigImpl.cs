/*
 * Each new SeparateActConfig gets an empty SeparationRules list, a new Id and a
 * ProcessDefForFirstDocument reference from ProcessDefReferenceFactory.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New SeparateActConfig objects get fresh identifiers and empty collections.
    /// </summary>
    public class SeparateActConfigImpl : SeparateActConfigFactoryImpl
    {
        public override SeparateActConfig Create()
        {
            var res = base.Create();
            // Starts with no rules, and rules are added to this collection afterwards.
            res.SeparationRules = new ObservableCollection<SeparationRule>();
            res.Id = Guid.NewGuid();
            // Built through the factory, so the first-document reference exists even before a
            // process is chosen.
            res.ProcessDefForFirstDocument = ProcessDefReferenceFactory.Create();
            return res;
        }
    }
}
