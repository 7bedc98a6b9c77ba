/*
 * Builds a configuration with a default header and business process, linked by the header's Guid.
 */
using System;
using RalviVik.Jobs.Config;


namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class PrinterConfigurationImpl : PrinterConfigurationFactoryImpl
    {
        public override PrinterConfiguration Create()
        {
            var res = base.Create();

            //Standards
            res.Header = PrinterConfigurationHeaderFactory.Create();
            // The header must exist first, since its Guid becomes the process's PCId.
            res.BusinessProcess = PrinterProcessDefFactory.Create();
            res.BusinessProcess.PCId = res.Header.Guid;
            return res;
        }
    }
}
