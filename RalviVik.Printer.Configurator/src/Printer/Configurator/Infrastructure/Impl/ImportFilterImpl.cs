/*
 * Builds an ImportFilter whose white and black lists each get their own FileTypes with separate,
 * empty collections, so callers can add entries without null checks.
 */
using RalviVik.Jobs.Config;
using System.Collections.ObjectModel;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class ImportFilterImpl : ImportFilterFactoryImpl
    {
        public override ImportFilter Create()
        {
            var act = base.Create();
            act.WhiteList = new FileTypes();
            act.WhiteList.DocTypes = new ObservableCollection<string>();
            // The white list starts with one doc type, DocType.File, stored as its enum name
            // string. The black list starts empty.
            act.WhiteList.DocTypes.Add(DocType.File.ToString());
            act.WhiteList.FileExtensions = new ObservableCollection<string>();
            act.BlackList = new FileTypes();
            act.BlackList.DocTypes = new ObservableCollection<string>();
            act.BlackList.FileExtensions = new ObservableCollection<string>();
            return act;
        }
    }
}
