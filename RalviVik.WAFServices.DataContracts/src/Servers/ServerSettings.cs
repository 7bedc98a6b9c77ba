/*
 * Server setting contracts in a three-level chain: ServerSettings with a temp directory,
 * WCFServerSettings adding base addresses, and BusinessProcessServerSettings adding an SMTP
 * connection Guid. KnownType attributes let the DataContractSerializer accept a derived instance
 * where a base type is declared, for example a BusinessProcessServerSettings in a ServerSettings
 * field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Servers
{
    [DataContract(Name = "ServerSettings", Namespace = "http://dev.ralvivik.com/settings/system")]
    [KnownType(typeof(BusinessProcessServerSettings))]
    [KnownType(typeof(WCFServerSettings))]
    public class ServerSettings : DWHeaderSetting<ServerHeader>
    {
        #region Public Properties
        
        [DataMember]
        public String TempDirectory { get; set; }
        
        #endregion

        #region Base Members

        /// <summary>
        /// Only the header is printed, not TempDirectory or any derived fields.
        /// </summary>
        public override string ToString()
        {
            return string.Format("RalviVik Server \n    Header:\n        {0}", this.Header);
        }
        #endregion
    }

    /// <summary>
    /// Declares BusinessProcessServerSettings as known again so that it can also appear where
    /// WCFServerSettings is the declared type.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
    [KnownType(typeof(BusinessProcessServerSettings))]
    public class WCFServerSettings : ServerSettings
    {
        #region Ctor
        public WCFServerSettings()
            : base()
        {
            // nothing to be done
            // serializer needs parameter less ctor
        }

        #endregion

        #region Public Properties

        [DataMember]
        public List<string> BaseAddresses { get; set; }

        #endregion
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
    public class BusinessProcessServerSettings : WCFServerSettings
    {
        #region Ctor
        public BusinessProcessServerSettings()
            : base()
        {
        }

        #endregion

        #region Public Properties

        [DataMember]
        public Guid SMTPConnection { get; set; }

        #endregion
    }
}
