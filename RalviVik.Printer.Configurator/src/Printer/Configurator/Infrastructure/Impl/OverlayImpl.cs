/*
 * New overlays apply to odd and even pages and get a bounding box, embedded file and image from
 * the respective factories; each as-cast yields null if a factory returns another type.
 */
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class OverlayImpl : RalviVik.Jobs.Config.OverlayFactoryImpl
    {
        public override RalviVik.Jobs.Config.Overlay Create()
        {
            RalviVik.Jobs.Config.Overlay res = base.Create();
            res.TargetPages = RalviVik.Jobs.Config.TargetPages.OddAndEvenPages;
            res.BoundingBox = MeasuredRectangleFactory.Create() as MeasuredRectangle;
            res.File = EmbeddedFileFactory.Create() as EmbeddedFile;
            res.Image = MeasuredImageBaseFactory.Create() as MeasuredImageBase;
            return res;
        }
    }
}
