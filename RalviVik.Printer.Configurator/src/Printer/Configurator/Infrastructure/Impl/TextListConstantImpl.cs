/*
 * Creates a TextListConstant whose Value is a new default TextList, so a fresh constant does not
 * start with a null Value.
 */
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class TextListConstantImpl : TextListConstantFactoryImpl
    {
        public override TextListConstant Create()
        {
            var item = base.Create();
            item.Value = new TextList();
            return item;
        }
    }
}
