/*
 * Builds an ImportLocation from the base factory and presets its Type to LocationType.Local.
 */
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class ImportLocationImpl : ImportLocationFactoryImpl
    {
        public override ImportLocation Create()
        {
            var act = base.Create();
            act.Type = LocationType.Local;
            return act;
        }
    }
}
