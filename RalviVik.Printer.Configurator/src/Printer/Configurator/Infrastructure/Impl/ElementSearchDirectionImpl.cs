/*
 * New search directions default to a top-bottom, left-to-right page order and a left-to-right,
 * top-to-bottom reading order.
 */
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class ElementSearchDirectionImpl : ElementSearchDirectionFactoryImpl
    {
        public override ElementSearchDirection Create()
        {
            var res = base.Create();
            res.PageOrder = PageOrderType.TopBottomFromLeftToRight;
            res.ReadingDirection = ReadingDirectionType.LeftToRightFromTopToBottom;
            return res;
        }
    }
}
