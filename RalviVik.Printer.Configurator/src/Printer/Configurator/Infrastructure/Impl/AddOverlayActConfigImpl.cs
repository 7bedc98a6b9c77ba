/*
 * Extends the base factory so each new overlay action config gets a fresh Guid id and an empty
 * observable collection of overlays.
 */
using System;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class AddOverlayActConfigImpl:Jobs.Config.AddOverlayActConfigFactoryImpl
    {
        public override RalviVik.Jobs.Config.AddOverlayActConfig Create()
        {
            RalviVik.Jobs.Config.AddOverlayActConfig res = base.Create();
            res.Id = Guid.NewGuid();
            res.Overlays = new System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.Overlay>();
            return res;
        }
    }
}
