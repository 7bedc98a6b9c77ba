using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New RecognitionTarget objects get fresh identifiers and empty collections.
    /// </summary>
    public class RecognitionTargetImpl : RecognitionTargetFactoryImpl
    {
        public override RecognitionTarget Create()
        {
            var res = base.Create();
            res.Fields = new ObservableCollection<RecognitionField>();
            return res;
        }
    }
}
