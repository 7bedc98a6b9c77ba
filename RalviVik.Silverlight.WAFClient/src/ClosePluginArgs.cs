/*
 * Message payload naming a plugin; WAFPlugin logs off when one arrives.
 */
using System;
using RalviVik.WAFServices.DataContracts;

namespace RalviVik.Silverlight.WAFClient
{
	public class ClosePluginArgs
	{
		public String PluginID { get; set; }
	}
}
