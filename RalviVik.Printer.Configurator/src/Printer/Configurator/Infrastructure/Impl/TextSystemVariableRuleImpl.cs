/*
 * Factory subclass whose Create returns the TextSystemVariableRule built by the base factory
 * without changing it, so every default comes from TextSystemVariableRuleFactoryImpl.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New TextSystemVariableRule objects keep the base defaults.
    /// </summary>
    public class TextSystemVariableRuleImpl : TextSystemVariableRuleFactoryImpl
    {
        public override TextSystemVariableRule Create()
        {
            var res = base.Create();
            return res;
        }
    }
}
