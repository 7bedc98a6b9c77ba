/*
 * Builds an ImportActConfig with a new Guid Id and fills its Location, Schedule and Filter by
 * calling those objects' own factories rather than constructing them here.
 */
using System;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class ImportActConfigImpl : ImportActConfigFactoryImpl
    {
        public override ImportActConfig Create()
        {
            var act = base.Create();
            act.Id = Guid.NewGuid();
            act.Location = ImportLocationFactory.Create();
            act.Schedule = ImportScheduleFactory.Create();
            act.Filter = ImportFilterFactory.Create();
            return act;
        }
    }
}
