/*
 * Describes a connection by user, password and model space name, with a header type that adds a
 * service URI. Matching against a query is handed entirely to the header.
 */
#region Usings

using System.Runtime.Serialization;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.Common;
#endregion

namespace RalviVik.WAFServices.DataContracts.SystemSettings
{
	#region class: IntellixConnection

	[DataContract(Name = "IntellixConnection", Namespace = "http://dev.ralvivik.com/settings/system" )]
	public class IntellixConnection : DWHeaderSetting<IntellixConnectionHeader>
	{
		#region Construction

		public IntellixConnection()
		{
		}
		#endregion

		#region Properties

		[DataMember]
		public string User { get; set; }

		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public string ModelspaceName { get; set; }
		#endregion

		#region Other Head methods

		public override string ToString()
		{
			// The line break puts the header's own ToString output on a second line.
			return string.Format( "Intellix connection \n  Header: {0}", Header );
		}

		/// <summary>
		/// Only header data decides whether this connection matches the query; User, Password and
		/// ModelspaceName play no part.
		/// </summary>
		public override bool IsSuitedToQuery( IDWQuery query )
		{
			return Header.IsSuitedToQuery( query );
		}

		#endregion
	}

	#endregion

	#region class: IntellixConnectionHeader

	[DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
	public class IntellixConnectionHeader : SettingsHeader
	{
		#region Construction

		public IntellixConnectionHeader()
		{
		}

		#endregion

		#region Properties

		[DataMember]
		public string ServiceUri { get; set; }

		#endregion

		public override string ToString()
		{
			return "Intellix " + base.ToString();
		}
	}
	#endregion


}
