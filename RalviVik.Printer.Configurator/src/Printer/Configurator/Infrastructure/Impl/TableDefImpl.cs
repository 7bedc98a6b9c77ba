/*
 * Builds a TableDef with a new Guid and empty Columns and SegmentTableZones collections.
 */
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using System.Collections.ObjectModel;
using System;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class TableDefImpl : TableDefFactoryImpl
    {
        public override TableDef Create()
        {
            TableDef tableDef = base.Create();
            tableDef.Guid = Guid.NewGuid();
            tableDef.Columns = new ObservableCollection<ColumnDef>();
            // SegmentTableZones holds Guids rather than zone objects, so its entries refer to
            // zones by id.
            tableDef.SegmentTableZones = new ObservableCollection<Guid>();
            return tableDef;
        }
    }
}
