using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New SeparatePrinterProcessDef objects get fresh identifiers and empty collections.
    /// </summary>
    public class SeparatePrinterProcessDefImpl : SeparatePrinterProcessDefFactoryImpl
    {
        public override SeparatePrinterProcessDef Create()
        {
            var res = base.Create();
            res.Configs = new ObservableCollection<ProcessConfig>();
            res.Id = Guid.NewGuid();
            // The separate recognition comes with the process, as SetupSeparateProcess fills its
            // face layouts at once.
            var recognize = RecognizeActConfigFactory.Create();
            res.Configs.Add(recognize);
            res.RecognizeActivity = ActivityDefFactory.Create();
            res.RecognizeActivity.Type = ProcessType.Recognize.ToString();
            res.RecognizeActivity.ConfigId = recognize.Id;
            return res;
        }
    }
}
