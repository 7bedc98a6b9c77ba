/*
 * Data contract that carries a dictionary from RensaRex keys to timestamps. The constructor stores
 * the reference it is given.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.SettingsService;

namespace RalviVik.Silverlight.WAFClient
{
	[DataContract]
	public class SettingsChangedArgs
	{
		public SettingsChangedArgs(Dictionary<RensaRex,DateTime> result)
		{
			Result = result;
		}

		[DataMember]
		public Dictionary<RensaRex, DateTime> Result { get; set; }
	}
}
