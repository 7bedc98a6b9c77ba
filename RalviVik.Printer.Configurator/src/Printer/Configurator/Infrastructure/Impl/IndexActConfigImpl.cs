/*
 * New index action configs get a fresh Guid id, an empty observable assignment collection and a
 * target from the recognition-target-base factory.
 */
using System;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class IndexActConfigImpl : RalviVik.Jobs.Config.IndexActConfigFactoryImpl
    {
        public override RalviVik.Jobs.Config.IndexActConfig Create()
        {
            RalviVik.Jobs.Config.IndexActConfig res = base.Create();
            res.Id = Guid.NewGuid();
            res.Assignments = new System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.IndexAssignment>();
            res.Target = RalviVik.Jobs.Config.RecognitionTargetBaseFactory.Create();
            return res;
        }
    }
}
