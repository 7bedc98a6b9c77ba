/*
 * Each new PrinterProcessDef gets empty Activities and Configs collections and a new Id. It is
 * assigned to Id here, while the zone types use Guid.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New PrinterProcessDef objects get fresh identifiers and empty collections.
    /// </summary>
    public class PrinterProcessDefImpl : PrinterProcessDefFactoryImpl
    {
        public override PrinterProcessDef Create()
        {
            var res = base.Create();
            // Both collections start empty, so a new process has no activities or configurations
            // until they are added.
            res.Activities = new ObservableCollection<ActivityDef>();
            res.Configs = new ObservableCollection<ProcessConfig>();
            res.Id = Guid.NewGuid();
            return res;
        }
    }
}
