/*
 * New connections get a factory-made output, a fresh Guid and an empty observable value-target
 * collection; the as-cast gives null for any other output type.
 */
using System;
using RalviVik.Jobs.Config;
using System.Collections.ObjectModel;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class ConnectionImpl : ConnectionFactoryImpl
    {
        public override Connection Create()
        {
            var res = base.Create();
            res.Output = ConnectionOutputFactory.Create() as ConnectionOutput;
            res.Guid = Guid.NewGuid();
            res.ValueTarget = new ObservableCollection<Connection>();
            return res;
        }
    }
}
