/*
 * Each new RecognizePrinterProcessDef gets an empty Configs collection and a new Id. Unlike
 * PrinterProcessDefImpl, this override creates no Activities collection.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New RecognizePrinterProcessDef objects get fresh identifiers and empty collections.
    /// </summary>
    public class RecognizePrinterProcessDefImpl : RecognizePrinterProcessDefFactoryImpl
    {
        public override RecognizePrinterProcessDef Create()
        {
            var res = base.Create();
            // Starts empty, so no recognize configuration is added here.
            res.Configs = new ObservableCollection<ProcessConfig>();
            res.Id = Guid.NewGuid();
            return res;
        }
    }
}
