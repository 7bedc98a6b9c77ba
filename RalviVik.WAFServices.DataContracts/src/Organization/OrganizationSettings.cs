/*
 * Organization record as a data contract: an OrganizationHeader header from DWHeaderSetting plus
 * address lines and contact, administrator and type strings. The contract name is set explicitly,
 * so renaming the class would not change the serialized name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Organization
{
    [DataContract(Name = "OrganizationSettings", Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class OrganizationSettings : DWHeaderSetting<OrganizationHeader>
    {
        #region Public Properties
        
        [DataMember]
        public List<string> AddressLines { get; set; }

        [DataMember]
        public String EMail { get; set; }

        [DataMember]
        public String FaxNumber { get; set; }

        [DataMember]
        public String PhoneNumber { get; set; }

        [DataMember]
        public String SystemNumber { get; set; }

        [DataMember]
        public String Administrator { get; set; }

        [DataMember]
        public String Type { get; set; }
        
        #endregion

        #region Base Members

        /// <summary>
        /// Only the header is printed; address and contact fields are left out of the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("RalviVik Organization \n    Header:\n        {0}", this.Header);
        }
        #endregion
    }
}
