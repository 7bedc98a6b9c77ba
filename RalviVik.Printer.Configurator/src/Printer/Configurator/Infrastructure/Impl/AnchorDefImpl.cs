/*
 * New anchor definitions get a fresh Guid, an empty search string and a search-in-document
 * strategy; the as-cast yields null for another type.
 */
using System;

using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class AnchorDefImpl : AnchorDefFactoryImpl
    {
        public override AnchorDef Create()
        {
            var res = base.Create();
            res.Guid = Guid.NewGuid();
            res.SearchString = String.Empty;
            res.SearchStrategy = SearchInDocumentFactory.Create() as ElementSearchStrategy;
            return res;
        }
    }
}
