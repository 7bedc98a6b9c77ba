/*
 * Builds a TableSegmentDefinition whose PageSize is a new default Area, so callers can set its
 * values without a null check.
 */
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class TableSegmentDefinitionImpl : TableSegmentDefinitionFactoryImpl
    {
        public override TableSegmentDefinition Create()
        {
            TableSegmentDefinition tableDef = base.Create();
            tableDef.PageSize = new Area();
            return tableDef;
        }
    }
}
