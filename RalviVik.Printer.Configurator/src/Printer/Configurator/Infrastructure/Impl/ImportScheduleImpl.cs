/*
 * Returns the base factory's ImportSchedule unchanged, because this override adds no defaults of
 * its own.
 */
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class ImportScheduleImpl : ImportScheduleFactoryImpl
    {
        public override ImportSchedule Create()
        {
            var act = base.Create();
            return act;
        }
    }
}
