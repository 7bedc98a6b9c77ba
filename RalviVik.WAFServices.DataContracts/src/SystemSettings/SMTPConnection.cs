/*
 * Data contracts for an SMTP connection setting: server, port, SSL and authentication flags,
 * credentials and sender details, plus a header and an empty query subclass used for lookups. The
 * header's IsSuitedToQuery gives the base header's result whether or not the query is an
 * SMTPConnectionQuery, so matching rests on the shared SettingsHeader rules.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.SystemSettings
{
	#region SMTPConnection
	[DataContract(Name="SMTPConnection", Namespace = "http://dev.ralvivik.com/settings/system")]
	public class SMTPConnection : DWHeaderSetting<SMTPConnectionHeader>
	{
		public SMTPConnection()
		{}

		#region Public properties
		[DataMember]
		public string Server
		{
			get;
			set;
		}
		
		[DataMember]
		public int Port
		{
			get;
			set;
		}
		
		[DataMember]
		public bool UseSSL
		{
			get;
			set;
		}
		
		[DataMember]
		public bool UseAuthentication
		{
			get;
			set;
		}
		
		[DataMember]
		public string User
		{
			get;
			set;
		}
		
		/// <summary>
		/// The internal getter means callers outside this assembly can set the password but cannot
		/// read it through this property.
		/// </summary>
		[DataMember]
		public string Password
		{
		    internal get;
            set;
		}
		
		[DataMember]
		public string Sender
		{
			get;
			set;
		}
		
		[DataMember]
		public string SenderEmail
		{
			get;
			set;
		}
		#endregion Public properties

		#region Public methods
		/// <summary>
		/// The header is rendered through its own ToString and placed after the fixed prefix and
		/// indentation.
		/// </summary>
		public override string ToString()
		{
			return string.Format("SMTP connection \n    Header:\n        {0}",
			                     this.Header);
		}
		#endregion Public methods
	}
	#endregion SMTPConnection

	#region SMTPConnectionHeader
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
	public class SMTPConnectionHeader : SettingsHeader
	{
		public SMTPConnectionHeader()
		{
		}

		public override bool IsSuitedToQuery(IDWQuery query)
		{
			bool suited = base.IsSuitedToQuery(query);

			SMTPConnectionQuery smtpConnQuery = query as SMTPConnectionQuery;

			if (smtpConnQuery == null)
				return suited;

			return suited;
		}

		public override string ToString()
		{
			return string.Format("SMTP connection " + base.ToString());
		}
	}

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
	public class SMTPConnectionQuery : SettingsQuery
	{
		public SMTPConnectionQuery()
		{
		}
	}
	#endregion SMTPConnectionQuery
}
