/*
 * Creates an ImproveActConfig through the base factory and assigns it a new random Guid as Id.
 */
using System;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class ImproveActConfigImpl : ImproveActConfigFactoryImpl
    {
        public override ImproveActConfig Create()
        {
            var act = base.Create();
            act.Id = Guid.NewGuid();
            return act;
        }
    }
}
