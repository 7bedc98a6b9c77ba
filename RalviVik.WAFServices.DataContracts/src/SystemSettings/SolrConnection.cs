/*
 * Data contracts for a Solr connection setting, holding the Tomcat URL and index files path,
 * together with its header type. The header's IsSuitedToQuery returns the base header's verdict
 * for every query, and the cast to SolrConnectionQuery adds no extra condition.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.SystemSettings
{
    #region SolrConnection
    [DataContract(Name = "SolrConnection", Namespace = "http://dev.ralvivik.com/settings/system")]
    public class SolrConnection : DWHeaderSetting<SolrConnectionHeader>
	{
		public SolrConnection()
		{ }

		#region Public properties
		[DataMember]
		public string TomcatURL
		{
			get;
			set;
		}
		
		[DataMember]
		public string IndexFilesPath
		{
			get;
			set;
		}
		#endregion Public properties

		#region Public methods
		public override string ToString()
		{
			return string.Format("Solr connection \n    Header:\n        {0}",
			                     this.Header);
		}
		#endregion Public methods
	}
	#endregion SolrConnection

	#region SolrConnectionHeader
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
    public class SolrConnectionHeader : SettingsHeader
	{
		public SolrConnectionHeader()
		{
		}

		public override bool IsSuitedToQuery(IDWQuery query)
		{
			bool suited = base.IsSuitedToQuery(query);

			SolrConnectionQuery SolrConnQuery = query as SolrConnectionQuery;

			if (SolrConnQuery == null)
				return suited;

			return suited;
		}

		/// <summary>
		/// Prepends "Solr connection " to the base header's text; the connection's own ToString
		/// embeds this header text under its Header line.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Solr connection " + base.ToString());
		}
	}
	#endregion SolrConnectionQuery
}
