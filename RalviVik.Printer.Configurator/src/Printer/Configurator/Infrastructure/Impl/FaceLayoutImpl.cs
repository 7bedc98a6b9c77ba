/*
 * New face layouts start with empty observable anchor and zone collections, so the editor can add
 * items and observe changes.
 */
namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class FaceLayoutImpl : RalviVik.Jobs.Config.FaceLayoutFactoryImpl
    {
        public override RalviVik.Jobs.Config.FaceLayout Create()
        {
            RalviVik.Jobs.Config.FaceLayout res = base.Create();
            res.Anchors = new System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.Anchor>();
            res.Zones = new System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.Zone>();
            return res;
        }
    }
}
