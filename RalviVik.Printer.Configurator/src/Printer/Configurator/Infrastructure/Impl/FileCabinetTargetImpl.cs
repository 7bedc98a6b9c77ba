/*
 * New file cabinet targets get the empty Guid as cabinet id and the Store dialog type as defaults.
 */
using System;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class FileCabinetTargetImpl : RalviVik.Jobs.Config.FileCabinetTargetFactoryImpl
    {
        public override FileCabinetTarget Create()
        {
            var res = base.Create();
            res.FileCabinetGuid = Guid.Empty;
            res.DialogType = DWDialogTypes.Store;
            return res;
        }
    }
}
