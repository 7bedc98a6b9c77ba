/*
 * Creates a PluginIndexActConfig with a new Guid Id and PluginName set to string.Empty, so a fresh
 * object's name is not null.
 */
using System;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class PluginIndexActConfigImpl : PluginIndexActConfigFactoryImpl
    {
        public override PluginIndexActConfig Create()
        {
            var act = base.Create();
            act.Id = Guid.NewGuid();
            act.PluginName = string.Empty;
            return act;
        }
    }
}
