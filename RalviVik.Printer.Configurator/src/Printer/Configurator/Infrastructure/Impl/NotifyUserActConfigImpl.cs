/*
 * New notify-user action configs get a fresh Guid id and notify on both failure and success by
 * default.
 */
using System;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class NotifyUserActConfigImpl : RalviVik.Jobs.Config.NotifyUserActConfigFactoryImpl
    {
        public override RalviVik.Jobs.Config.NotifyUserActConfig Create()
        {
            RalviVik.Jobs.Config.NotifyUserActConfig res = base.Create();
            res.Id = Guid.NewGuid();
            res.NotifyOnFailure = true;
            res.NotifyOnSuccess = true;
            return res;
        }
    }
}
