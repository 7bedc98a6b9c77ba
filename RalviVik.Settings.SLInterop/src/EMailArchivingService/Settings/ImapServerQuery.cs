/*
 * A settings query data contract with two optional filters, an active flag and a server URL,
 * either of which counts as a condition.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts;

namespace RalviVik.EMailArchivingService.Settings
{
    
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    [Serializable()]
  
    public class ImapServerQuery : SettingsQuery
    {
        
        [DataMember()]        
        public Boolean? Active { get; set; }

        
        [DataMember()]
        public String ServerURL { get; set; }

        
        public override bool ContainsCondition
        {
            get
            {
                // Active set to false still counts, since only HasValue is checked; an empty
                // ServerURL does not.
                return base.ContainsCondition
                    || String.IsNullOrEmpty(ServerURL) == false
                    || Active.HasValue;
            }
        }
    }
}
