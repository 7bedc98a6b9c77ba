using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New RecognitionHeader objects get fresh identifiers and empty collections.
    /// </summary>
    public class RecognitionHeaderImpl : RecognitionHeaderFactoryImpl
    {
        public override RecognitionHeader Create()
        {
            var res = base.Create();
            res.Target = RecognitionTargetFactory.Create();
            return res;
        }
    }
}
