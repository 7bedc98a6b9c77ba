/*
 * Turns an execution message's object identifier into the name of the matching element definition
 * in a SmartConnect configuration, returning "--" when the identifier is not a GUID, is the empty
 * GUID, or has no definition.
 */
using System;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
	public class ConfigurationElementName
	{
		private readonly SmartConnectConfiguration scConfig;

		public ConfigurationElementName(SmartConnectConfiguration scConfig)
		{
			this.scConfig = scConfig;
		}

		public string GetElementName(ExecutionMessageType msg)
		{
			Boolean elementDefFound = false;
			Guid objectIdentifierAsGuid = Guid.Empty;
			elementDefFound = Guid.TryParse(msg.ObjectIdentifier, out objectIdentifierAsGuid);
			
			if(elementDefFound && Guid.Empty != objectIdentifierAsGuid)
			{
				var elementDef = scConfig.FindElementDef(objectIdentifierAsGuid);
				if (null != elementDef)
				{
					return elementDef.Name;
				}
			}
			return "--";
		}
	}
}
