/*
 * New embedded files carry an empty DocMetaData object, so callers can set metadata fields without
 * creating it first.
 */
namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class EmbeddedFileImpl : RalviVik.WAFServices.DataContracts.Common.EmbeddedFileFactoryImpl
    {
        public override RalviVik.WAFServices.DataContracts.Common.EmbeddedFile Create()
        {
            RalviVik.WAFServices.DataContracts.Common.EmbeddedFile res = base.Create();
            res.MetaData = new RalviVik.WAFServices.DataContracts.Common.DocMetaData();
            return res;
        }
    }
}
