/*
 * Create returns exactly the object built by the base factory. No member is assigned here, so its
 * whole state comes from the base call.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New TextVariableRule objects keep the base defaults.
    /// </summary>
    public class TextVariableRuleImpl : TextVariableRuleFactoryImpl
    {
        public override TextVariableRule Create()
        {
            var res = base.Create();
            return res;
        }
    }
}
