/*
 * Each new RecognizeActConfig gets a new Id plus a header and body built through their own
 * factories, so creating one also creates its nested recognition objects.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New RecognizeActConfig objects get fresh identifiers and empty collections.
    /// </summary>
    public class RecognizeActConfigImpl : RecognizeActConfigFactoryImpl
    {
        public override RecognizeActConfig Create()
        {
            var res = base.Create();
            res.Id = Guid.NewGuid();
            // Header first, then Body. Each comes from its factory and is not shared with any
            // other config.
            res.Header = RecognitionHeaderFactory.Create();
            res.Body = RecognitionBodyFactory.Create();
            return res;
        }
    }
}
