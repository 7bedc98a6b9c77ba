/*
 * Creates a SignActConfig with a new Guid Id and a freshly constructed default CertificateConfig,
 * so Certificate is not null.
 */
using System;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class SignActConfigImpl : SignActConfigFactoryImpl
    {
        public override SignActConfig Create()
        {
            var act = base.Create();
            act.Id = Guid.NewGuid();
            act.Certificate = new CertificateConfig();
            return act;
        }
    }
}
