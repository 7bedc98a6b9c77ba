/*
 * Builds a TableZoneDef with a new Guid, no start anchor, an end anchor of EndOfTableZone and an
 * empty ColumnZoneDefs list.
 */
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using System.Collections.ObjectModel;
using System;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class TableZoneDefImpl : TableZoneDefFactoryImpl
    {
        public override TableZoneDef Create()
        {
            TableZoneDef tableZoneDef = base.Create();
            tableZoneDef.Guid = Guid.NewGuid();
            tableZoneDef.AnchorType = AnchorType.None;
            tableZoneDef.EndAnchorType = AnchorType.EndOfTableZone;
            // SearchStrategy is made through SearchOnPageFactory, which FactoryInitializer also
            // registers, rather than being constructed directly.
            tableZoneDef.SearchStrategy = SearchOnPageFactory.Create();
            tableZoneDef.ColumnZoneDefs = new ObservableCollection<ColumnZoneDef>();
            return tableZoneDef;
        }
    }
}
