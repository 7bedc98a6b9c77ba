using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.SystemSettings
{
    /// <summary>
    /// Criteria for Solr connection headers; it adds none to the base settings query.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
    public class SolrConnectionQuery : SettingsQuery
    {
        public SolrConnectionQuery()
        {
        }
    }
}
