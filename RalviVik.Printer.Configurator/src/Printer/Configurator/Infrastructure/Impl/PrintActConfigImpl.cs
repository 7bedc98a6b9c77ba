/*
 * New print action configs get a fresh Guid id, a new printer connection object and an empty
 * observable collection of additional files to print.
 */
using System;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class PrintActConfigImpl : RalviVik.Jobs.Config.PrintActConfigFactoryImpl
    {
        public override RalviVik.Jobs.Config.PrintActConfig Create()
        {
            RalviVik.Jobs.Config.PrintActConfig res = base.Create();
            res.Id = Guid.NewGuid();
            res.PrinterConnection = new RalviVik.Jobs.Config.PrinterConnection();
            res.PrintAdditionalFiles = new System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.PrintFile>();
            return res;
        }
    }
}
