/*
 * Each new MetaGroupDef gets an empty Items collection, a search strategy from SearchOnPageFactory
 * and a new Guid, on top of what the base factory sets.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New MetaGroupDef objects get fresh identifiers and empty collections.
    /// </summary>
    public class MetaGroupDefImpl : MetaGroupDefFactoryImpl
    {
        public override MetaGroupDef Create()
        {
            var res = base.Create();
            res.Items = new ObservableCollection<MetaElementDef>();
            // Built through the factory rather than with new, so whatever that factory sets on a
            // new SearchOnPage applies here too.
            res.SearchStrategy = SearchOnPageFactory.Create();
            res.Guid = Guid.NewGuid();
            return res;
        }
    }
}
