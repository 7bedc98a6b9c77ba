using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New SearchOnPage objects get fresh identifiers and empty collections.
    /// </summary>
    public class SearchOnPageImpl : SearchOnPageFactoryImpl
    {
        public override SearchOnPage Create()
        {
            var res = base.Create();
            res.Direction = ElementSearchDirectionFactory.Create() as ElementSearchDirection;
            return res;
        }
    }
}
