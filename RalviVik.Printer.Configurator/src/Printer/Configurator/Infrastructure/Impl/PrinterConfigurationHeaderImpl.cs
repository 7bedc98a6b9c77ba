/*
 * New configuration headers are active and named "New Configuration", with an empty description
 * and store target name, a fresh Guid and a thumbnail from the image factory.
 */
using System;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class PrinterConfigurationHeaderImpl : RalviVik.Jobs.Config.PrinterConfigurationHeaderFactoryImpl
    {
        public override RalviVik.Jobs.Config.PrinterConfigurationHeader Create()
        {
            var res = base.Create();
            res.Active = true;
            res.Description = string.Empty;
            res.Guid = Guid.NewGuid();
            res.Name = "New Configuration";
            res.StoreTargetName = string.Empty;
            res.Thumbnail = RalviVik.WAFServices.DataContracts.Common.DWImageFactory.Create();
            return res;
        }
    }
}
