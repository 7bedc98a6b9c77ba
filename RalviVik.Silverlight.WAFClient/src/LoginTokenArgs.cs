/*
 * Data contract that wraps one login token string. It can be built empty or with the token given.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts;

namespace RalviVik.Silverlight.WAFClient
{
	[DataContract]
	public class LoginTokenArgs
	{
		public LoginTokenArgs()
		{
		}

		public LoginTokenArgs(String token)
		{ 
			Token = token;
		}

		[DataMember]
		public String Token { get; set; }
	}
}
