/*
 * New AND rule groups start with an empty observable child rule collection, so rules can be added
 * without a null check.
 */
namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class AndRuleGroupImpl : RalviVik.Jobs.Config.AndRuleGroupFactoryImpl
    {
        public override RalviVik.Jobs.Config.AndRuleGroup Create()
        {
            RalviVik.Jobs.Config.AndRuleGroup res = base.Create();
            res.Childs = new System.Collections.ObjectModel.ObservableCollection<RalviVik.Jobs.Config.Rule>();
            return res;
        }
    }
}
