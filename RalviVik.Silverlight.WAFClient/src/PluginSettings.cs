/*
 * Works out the culture and the two service addresses a plugin uses. When the communicator reports
 * a hosted plugin, the values are copied from it. Otherwise each one is read from the init
 * parameters, and the page query string fills any value that is empty there.
 * WAFPlugin.Instance.WafCommunicator must already exist when this is built, which App_Startup
 * ensures.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using RalviVik.Silverlight.Common.Util;

namespace RalviVik.Silverlight.WAFClient
{
	public class PluginSettings
	{
		public PluginSettings()
		{
			if (WAFPlugin.Instance.WafCommunicator.IsDWPlugin)
			{
				Culture = WAFPlugin.Instance.WafCommunicator.Culture;
				WAFServiceAddress = WAFPlugin.Instance.WafCommunicator.SettingsServiceAddress;
				ContentServiceAddress = WAFPlugin.Instance.WafCommunicator.ContentServiceAddress;
			}
			else 
				InitializeParams();
		}

		public String WAFServiceAddress { get; private set; }
		public String ContentServiceAddress { get; private set; }
		public String Culture { get; private set; }
		public DWMessageEventAgregator EventService { get; private set; }

		private void InitializeParams()
		{
			// Both sources are URL-decoded, and the init parameters take priority.
			var source = DWParams.FromAppParams<DWParams>(Application.Current.Host.InitParams, HttpUtility.UrlDecode);
			var document = DWParams.FromAppParams<DWParams>(HtmlPage.Document.QueryString, HttpUtility.UrlDecode);

			Culture = source.Culture;
			// For example, an empty init-parameter culture with a query-string culture of de-DE
			// gives de-DE. If both are empty, the result stays empty.
			if (String.IsNullOrEmpty(Culture))
				Culture = document.Culture;

			WAFServiceAddress = source.SettingsServiceAddress;
			if(String.IsNullOrEmpty(WAFServiceAddress))
				WAFServiceAddress = document.SettingsServiceAddress;

			ContentServiceAddress = source.ContentServiceAddress;
			if (String.IsNullOrEmpty(ContentServiceAddress))
				ContentServiceAddress = document.ContentServiceAddress;
		}
	}
}
