/*
 * A settings-right query data contract that extends SettingsRightQuery with one optional Active
 * filter.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts;

namespace RalviVik.EMailArchivingService.Settings
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    [Serializable]
    public class ImportConfigurationQuery : SettingsRightQuery
    {  

        [DataMember]
        public Boolean? Active { get; set; }

        public override Boolean ContainsCondition
        {
            get
            {
                // A set Active, true or false, makes this true even when the base query has no
                // condition.
                return base.ContainsCondition
                    || Active.HasValue;
            }
        }
    }
}
