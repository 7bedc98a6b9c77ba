/*
 * Extends the base factory so each new ColumnZoneDef gets its own search strategy from
 * SearchOnPageFactory and a random Guid. Both replace whatever the base call left in those
 * members.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New ColumnZoneDef objects get fresh identifiers and empty collections.
    /// </summary>
    public class ColumnZoneDefImpl : ColumnZoneDefFactoryImpl
    {
        public override ColumnZoneDef Create()
        {
            var res = base.Create();
            res.SearchStrategy = SearchOnPageFactory.Create();
            res.Guid = Guid.NewGuid();
            return res;
        }
    }
}
