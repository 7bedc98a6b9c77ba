/*
 * New OR rule groups start with an empty observable child rule collection, so rules can be added
 * without a null check.
 */
namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class OrRuleGroupImpl : RalviVik.Jobs.Config.OrRuleGroupFactoryImpl
    {
        public override RalviVik.Jobs.Config.OrRuleGroup Create()
        {
            RalviVik.Jobs.Config.OrRuleGroup res = base.Create();
            res.Childs = new System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.Rule>();
            return res;
        }
    }
}
