/*
 * Data contract that reports whether a plugin changed, with a text description.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.Silverlight.WAFClient
{
	[DataContract]
	public class PluginChangedArgs
	{
		[DataMember]
		public Boolean IsChanged { get; set; }
		[DataMember]
		public String Description { get; set; }
	}
}
