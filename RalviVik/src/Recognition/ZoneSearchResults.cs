/*
 * Data contract that wraps an array of ZoneSearchResult in the recognition namespace; the array is
 * stored exactly as given, null included.
 */
using System.Runtime.Serialization;

namespace RalviVik.Recognition
{
    [DataContract(Namespace = "http://dev.ralvivik.com/recognition")]
    public class ZoneSearchResults
    {
        private ZoneSearchResult[] results;

        [DataMember]
        public ZoneSearchResult[] Results
        {
            get { return results; }
            set { results= value; }
        }
    }
}
