/*
 * Holds a document's page list and a string metadata dictionary, and derives the page count and
 * three metadata entries from them.
 */
using System.Collections.Generic;

using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    public class DocInfo
    {
        List<PageInfo> pageInfos;
        Dictionary<string,string> metaData;

        public DocInfo()
        {
            pageInfos = new List<PageInfo>();
            metaData = new Dictionary<string, string>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the metadata dictionary exists, then keeps
        /// the caller's list by reference in place of the empty one.
        /// </summary>
        public DocInfo( List<PageInfo> pageInfos ) : this()
        {
            this.pageInfos = pageInfos;
        }

        public List<PageInfo> PageInfos
        {
            get { return pageInfos; }
            set { pageInfos = value; }
        }

        public Dictionary<string,string> MetaData
        {
            get { return metaData; }
            set { metaData = value; }
        }

        public int PageCount
        {
            get { return PageInfos.Count; }
        }

        public string DWSourceApp
        {
            get { return GetMetaDataItem( "DwApplicationPath" ); }
        }

        public string DWUserName
        {
            get { return GetMetaDataItem( "DwUserName" ); }
        }

        public string DWMachineName
        {
            get { return GetMetaDataItem( "DwMachineName" ); }
        }

        /// <summary>
        /// Returns null for a missing key instead of throwing; matching follows the dictionary's
        /// comparer, which is case-sensitive for the one built in the constructor.
        /// </summary>
        private string GetMetaDataItem( string key )
        {
            string res = null;

            if( MetaData.ContainsKey( key ) )
                res = MetaData[ key ];

            return res;
        }
    }
}
