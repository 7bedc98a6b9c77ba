using System.Linq;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.ViewModel
{
	public partial class IdentificationVM
	{
		/// <summary>
		/// The first rule of the given type directly in the selection's root rule group, or null.
		/// </summary>
		private T GetRule<T>() where T : RalviVik.Jobs.Config.Rule
		{
			RuleGroup ruleGroup = SelectModel != null ? SelectModel.Rule as RuleGroup : null;
			return ruleGroup != null ? ruleGroup.Childs.OfType<T>().FirstOrDefault() : null;
		}
	}
}
