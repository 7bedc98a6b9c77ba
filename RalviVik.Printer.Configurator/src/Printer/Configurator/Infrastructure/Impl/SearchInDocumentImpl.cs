/*
 * Takes the base factory's SearchInDocument and sets its Direction from
 * ElementSearchDirectionFactory.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New SearchInDocument objects get fresh identifiers and empty collections.
    /// </summary>
    public class SearchInDocumentImpl : SearchInDocumentFactoryImpl
    {
        public override SearchInDocument Create()
        {
            var res = base.Create();
            // If the factory returns anything other than an ElementSearchDirection, the as cast
            // gives null instead of throwing.
            res.Direction = ElementSearchDirectionFactory.Create() as ElementSearchDirection;
            return res;
        }
    }
}
