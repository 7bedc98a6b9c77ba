/*
 * Header of server settings, adding the server type and a remoting connection string, both
 * settable only inside this assembly, and matching a ServerQuery by type on top of SettingsHeader
 * matching.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Servers
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
    public class ServerHeader : SettingsHeader
    {
        #region Ctor
        public ServerHeader() : base() 
        {
            // Nothing to initilize
        }

        #endregion

        #region Public Properties

        [DataMember]
        public ServerTypes Type { get; internal set; }

        [DataMember]
        public string RemotingConnection { get; internal set; }

        #endregion

        #region Base Members

        /// <summary>
        /// When the ServerQuery has a Type, the result also requires BitHelper.BitSet to return
        /// true for the query's type and this header's type, both cast to int; without a Type only
        /// the base result counts.
        /// </summary>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool bResult = base.IsSuitedToQuery(query);

            ServerQuery serverQuery = query as ServerQuery;
            if (serverQuery == null)
                return bResult;

            bResult &= serverQuery.Type.HasValue ? 
                              BitHelper.BitSet((int)serverQuery.Type.Value, (int)Type) : true;

            return bResult;
        }

        public override string ToString()
        {
            return string.Format("Server " + base.ToString() + ", Type({0})", this.Type);
        }
        #endregion
    }
}
