/*
 * Builds a MultiPageTableDefinition with empty Segments and PageSizes collections. They are
 * ObservableCollections, so listeners get change notifications when items are added later.
 */
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using System.Collections.ObjectModel;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class MultiPageTableDefinitionImpl : MultiPageTableDefinitionFactoryImpl
    {
        public override MultiPageTableDefinition Create()
        {
            MultiPageTableDefinition tableDef = base.Create();
            tableDef.Segments = new ObservableCollection<TableSegmentDefinition>();
            tableDef.PageSizes = new ObservableCollection<Area>();
            return tableDef;
        }
    }
}
