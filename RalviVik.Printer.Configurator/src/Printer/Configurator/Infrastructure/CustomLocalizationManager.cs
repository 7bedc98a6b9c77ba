using Telerik.Windows.Controls;

namespace RalviVik.Printer.Configurator.Infrastructure
{
	public class CustomLocalizationManager : LocalizationManager
	{
		/// <summary>
		/// Only the two pager keys are translated; any other key falls back to the base implementation.
		/// </summary>
		public override string GetStringOverride(string key)
		{
			switch (key)
			{
				case "RadDataPagerOf":
					return App.Instance.Localization.GetLocalizedString("DWPC_Telerik_RadDataPagerOf");
				case "RadDataPagerPage":
					return App.Instance.Localization.GetLocalizedString("DWPC_Telerik_RadDataPagerPage");
				default:
					return base.GetStringOverride(key);
			}
		}
	}
}
