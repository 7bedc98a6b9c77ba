/*
 * Produces an ExternalIndexActConfig from the base factory and gives it a freshly generated Guid
 * as Id.
 */
using System;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class ExternalIndexActConfigImpl : ExternalIndexActConfigFactoryImpl
    {
        public override ExternalIndexActConfig Create()
        {
            var act = base.Create();
            act.Id = Guid.NewGuid();
            return act;
        }
    }
}
