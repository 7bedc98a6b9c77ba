/*
 * Each new MetaGroup starts with an empty Items collection, a new Guid and a fresh
 * MeasuredRectangle, so callers can add elements and set bounds without null checks.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New MetaGroup objects get fresh identifiers and empty collections.
    /// </summary>
    public class MetaGroupImpl : MetaGroupFactoryImpl
    {
        public override MetaGroup Create()
        {
            var res = base.Create();
            // Items holds MetaElement instances, unlike MetaGroupDef's MetaElementDef items.
            res.Items = new ObservableCollection<MetaElement>();
            res.Guid = Guid.NewGuid();
            res.BoundingBox = new MeasuredRectangle();
            return res;
        }
    }
}
