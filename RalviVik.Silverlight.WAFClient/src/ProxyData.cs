/*
 * Message shapes for talking to the host. ProxyData exposes one string to browser script.
 * OpenPlugin asks for a link to be opened with parameters and target host IDs, and PluginOpened
 * reports the plugin ID or an error for that link.
 */
using System;
using System.Collections.Generic;
using System.Windows.Browser;
using RalviVik.WAFServices.DataContracts;

namespace RalviVik.Silverlight.WAFClient
{
	[ScriptableType]
	public class ProxyData
	{
		[ScriptableMember]
		public String Data { get; set; }
	}

	public class OpenPlugin
	{
		public OpenPlugin()
		{
			// Params starts as an empty dictionary, while WafIDs stays null until it is assigned.
			Params = new Dictionary<String, String>();
		}

		public String LinkID { get; set; }
		public Dictionary<String, String> Params { get; set; }
		public List<string> WafIDs { get; set; }
	}

	public class PluginOpened
	{
		public String LinkID { get; set; }
		public String PluginID { get; set; }
		public String Error { get; set; }
	}
}
